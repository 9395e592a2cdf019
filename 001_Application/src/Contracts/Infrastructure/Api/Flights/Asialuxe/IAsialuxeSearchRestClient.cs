/*
 * Contract for a flight search that uses the client's provider settings and a search request
 * model, with a timeout passed as a double. It returns the search response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Request;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Asialuxe;

public interface IAsialuxeSearchRestClient
{
    Task<ApiResponse<AsialuxeFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        AsialuxeFlightSearchRequestDTOModel request,
        double timeOut);
}
