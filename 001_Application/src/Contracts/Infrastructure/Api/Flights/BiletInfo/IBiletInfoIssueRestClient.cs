/*
 * Contract for sending an issue request for one reservation ID with the client's provider
 * settings, returning the issue response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.BiletInfo;

public interface IBiletInfoIssueRestClient
{
    Task<ApiResponse<BiletInfoIssueResponseDTOModel>> SendRequest(string reservationID, BiletInfoIssueRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
