/*
 * Contract for sending a make-reservation request for one reservation ID with the client's
 * provider settings. It returns the reservation response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechMakeReservationRestClient
{
    Task<ApiResponse<AirviaTechMakeReservationResponseDTOModel>> SendRequest(AirviaTechMakeReservationRequestDTOModel request, string reservationID, ClientProvidersDTOModel clientProvider);
}
