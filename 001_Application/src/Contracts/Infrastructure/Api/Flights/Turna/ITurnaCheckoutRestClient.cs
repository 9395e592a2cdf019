/*
 * Contract for a checkout request on one reservation ID. It carries the flightProposalReferenceEx
 * string alongside the request and the client's provider settings.
 */
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Turna;

public interface ITurnaCheckoutRestClient
{
    Task<ApiResponse<TurnaCheckOutResponseDTOModel>> SendRequest(string reservationID, string flightProposalReferenceEx, TurnaCheckOutRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
