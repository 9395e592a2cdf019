/*
 * Contract for sending a make-ticket request for one reservation ID. It returns the shared issue
 * response type that the ticket-reservation contract also returns, wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.AirviaTech.Issue.MakeTicket;
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechMakeTicketRestClient
{
    Task<ApiResponse<AirviaTechIssueResponseDTOModel>> SendRequest(AirviaTechMakeTicketRequestDTOModel request, string reservationID, ClientProvidersDTOModel clientProvider);
}
