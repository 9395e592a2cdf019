/*
 * Contract for sending an issue call for one reservation ID with the client's provider settings.
 * Note that its request and response types are the Book models, not issue-named ones.
 */
using Application.DTOs.Api.Flights.Sepehr.Issue.Request;
using Application.DTOs.Api.Flights.Sepehr.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Sepehr;

public interface ISepehrIssueRestClient
{
    Task<ApiResponse<SepehrBookResponseDTOModel>> SendRequestToServer(string reservationID, SepehrBookRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
