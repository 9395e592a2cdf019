/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double. It returns the search response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter118;

public interface ICharter118SearchRestClient
{
    Task<ApiResponse<Charter118FlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        Charter118FlightSearchRequestDTOModel request,
        double timeOut);
}
