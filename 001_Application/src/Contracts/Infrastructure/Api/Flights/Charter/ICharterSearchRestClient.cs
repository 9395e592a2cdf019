/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double. Results come nested in CharterBaseResonseDTOModel inside
 * ApiResponse.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter;

public interface ICharterSearchRestClient
{
    Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        CharterFlightSearchRequestDTOModel request,
        double timeOut);
}
