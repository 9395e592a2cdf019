/*
 * Contract for sending a cancel request for one reservation ID with the client's provider
 * settings, returning the typed cancel response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Airtour;

public interface IAirtourCancelRestClient
{
    Task<ApiResponse<AirtourCancelResponseDTOModel>> SendRequestToServer(string reservationID, AirtourCancelRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
