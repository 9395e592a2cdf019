/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double, returning the search response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.BiletInfo;

public interface IBiletInfoSearchRestClient
{
    Task<ApiResponse<BiletInfoFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        BiletInfoFlightSearchRequestDTOModel request,
        double timeOut);
}
