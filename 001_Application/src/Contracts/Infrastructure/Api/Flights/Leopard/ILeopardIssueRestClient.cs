/*
 * Contract for sending an issue request for one reservation ID with the client's provider
 * settings, returning the issue response in ApiResponse.
 */
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Leopard;

public interface ILeopardIssueRestClient
{
    Task<ApiResponse<LeopardIssueResponseDTOModel>> SendRequest(string reservationID, LeopardIssueRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
