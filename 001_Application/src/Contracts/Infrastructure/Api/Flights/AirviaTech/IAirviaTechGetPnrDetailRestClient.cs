/*
 * Contract for fetching PNR details for one reservation ID. It takes a client id and a
 * ProvidersModel instead of the client-provider DTO that the booking calls use.
 */
using Application.DTOs.Api.Flights.AirviaTech.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechGetPnrDetailRestClient
{
    Task<ApiResponse<AirviaTechGetPnrDetailResponseDTOModel>> SendRequest(AirviaTechGetPnrDetailRequestDTOModel airviaTechGetPnrDetailRequest, string reservationID, int ClientId, ProvidersModel provider);
}
