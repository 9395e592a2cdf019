/*
 * Contract for a flight search that uses the client's provider settings and a search request, with
 * a timeout passed as a double. It returns the search response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechSearchRestClient
{
    Task<ApiResponse<AirviaTechFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        AirviaTechFlightSearchRequestDTOModel request,
        double timeOut);
}
