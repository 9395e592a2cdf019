/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double. It returns the search response wrapped in ApiResponse.
 */
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.DTOs.Api.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Travelist;

public interface ITravelistSearchRestClient
{
    Task<ApiResponse<TravelistFlightSearchResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider,
        TravelistFlightSearchRequestDTOModel request,
        double timeOut
     );
}
