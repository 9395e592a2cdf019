/*
 * Contract for sending a flight-book request for one reservation ID with the client's provider
 * settings. The result is nested in CharterBaseResonseDTOModel inside ApiResponse, so callers
 * unwrap both layers.
 */
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter;

public interface ICharterFlightBookRestClient
{
    Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>> SendRequest(string reservationID, CharterFlightBookRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
