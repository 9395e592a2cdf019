/*
 * Contract for sending a ticket-reservation request for one reservation ID. It returns the same
 * shared issue response type as the make-ticket contract, so callers can handle both results
 * alike.
 */
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Issue.TicketReservation;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechTicketReservationRestClient
{
    Task<ApiResponse<AirviaTechIssueResponseDTOModel>> SendRequest(AirviaTechTicketReservationRequestDTOModel request, string reservationID, ClientProvidersDTOModel clientProvider);
}
