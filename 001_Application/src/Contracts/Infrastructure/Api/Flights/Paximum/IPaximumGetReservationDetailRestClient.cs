/*
 * Contract for reading reservation details for one reservation ID. It takes a client id and a
 * ProvidersModel instead of the client-provider DTO that the transaction calls use.
 */
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Paximum;

public interface IPaximumGetReservationDetailRestClient
{
    Task<ApiResponse<PaximumGetReservationDetailResponseDTOModel>> SendRequest(string reservationID, PaximumGetReservationDetailRequestDTOModel request, int ClientId, ProvidersModel provider);
}
