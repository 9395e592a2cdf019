/*
 * Contract for a search by route and date that uses the client's provider settings and a request
 * model, with a timeout passed as a double. It returns the search response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Sepehr;

public interface ISepehrSearchRestClient
{
    Task<ApiResponse<SepehrFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        SepehrFlightSearchRequestDTOModel request,
        double timeOut);
}
