/*
 * Contract for sending a reservation request for one reservation ID with the client's provider
 * settings. It returns the reservation response wrapped in ApiResponse for the caller to inspect.
 */
using Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Request;
using Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter118;

public interface ICharter118ReservationRestClient
{
    Task<ApiResponse<Charter118ReservationResponseDTOModel>> SendRequestToServer(string reservationID, Charter118ReservationRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
