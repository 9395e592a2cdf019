/*
 * Contract for retrieving a PNR for one reservation ID. Unlike the booking calls, it takes a
 * client id and a ProvidersModel instead of a client-provider DTO.
 */
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Airtour;

public interface IAirtourRetrieveRestClient
{
    Task<ApiResponse<AirtourRetrievePNRResponseDTOModel>> SendRequestToServer(string reservationID, AirtourRetrievePNRRequestDTOModel request, int ClientId, ProvidersModel provider);
}
