/*
 * Contract for sending a ticket-issue request for one reservation ID with the client's provider
 * settings, returning the issue response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Airtour;

public interface IAirtourIssueRestClient
{
    Task<ApiResponse<AirtourIssueTicketResponseDTOModel>> SendRequestToServer(string reservationID, AirtourIssueTicketRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
