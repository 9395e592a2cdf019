/*
 * Contract for a reserve request on one reservation ID. It carries the flightProposalReferenceEx
 * string alongside the request and the client's provider settings.
 */
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Turna;

public interface ITurnaReserveRestClient
{
    Task<ApiResponse<TurnaReserveResponseDTOModel>> SendRequest(string reservationID, string flightProposalReferenceEx, TurnaReserveRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
