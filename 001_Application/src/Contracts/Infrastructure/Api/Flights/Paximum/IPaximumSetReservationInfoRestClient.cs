/*
 * Contract for sending reservation info for one reservation ID with the client's provider
 * settings. It returns the set-reservation-info response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Paximum;

public interface IPaximumSetReservationInfoRestClient
{
    Task<ApiResponse<PaximumSetReservationInfoResponseDTOModel>> SendRequest(string reservationID, PaximumSetReservationInfoRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
