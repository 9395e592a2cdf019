/*
 * Contract for an allocate request on one reservation ID. Like every contract in this namespace
 * except search, it also carries a flightProposalReferenceEx string beside the request.
 */
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Turna;

public interface ITurnaAllocateRestClient
{
    Task<ApiResponse<TurnaAllocateResponseDTOModel>> SendRequest(string reservationID, string flightProposalReferenceEx, TurnaAllocateRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
