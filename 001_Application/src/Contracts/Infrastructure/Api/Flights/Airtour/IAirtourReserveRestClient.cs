/*
 * Contract for sending a flight booking request for one reservation ID with the client's provider
 * settings, returning the booking response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Airtour;

public interface IAirtourReserveRestClient
{
    Task<ApiResponse<AirtourFlightBookResponseDTOModel>> SendRequestToServer(string reservationID, AirtourFlightBookRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
