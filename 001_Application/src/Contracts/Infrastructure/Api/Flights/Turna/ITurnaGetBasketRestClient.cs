/*
 * Contract for reading a basket for one reservation ID and flightProposalReferenceEx. It uses a
 * client id and a ProvidersModel instead of a client-provider DTO.
 */
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Turna;

public interface ITurnaGetBasketRestClient
{
    Task<ApiResponse<TurnaGetBasketResponseDTOModel>> SendRequest(string reservationID, string flightProposalReferenceEx, TurnaGetBasketRequestDTOModel request, int ClientId, ProvidersModel provider);
}
