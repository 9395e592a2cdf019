/*
 * Contract for sending a ticket-issue request for one reservation ID with the client's provider
 * settings. The issue result is nested in CharterBaseResonseDTOModel inside ApiResponse, so
 * callers unwrap both layers.
 */
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter;

public interface ICharterIssueRestClient
{
    Task<ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>> SendRequestToServer(string reservationID, CharterTicketIssueRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
