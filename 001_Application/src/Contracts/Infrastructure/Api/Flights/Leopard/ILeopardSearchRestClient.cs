/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double, returning the search response in ApiResponse.
 */
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Leopard;

public interface ILeopardSearchRestClient
{
    Task<ApiResponse<LeopardFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        LeopardFlightSearchRequestDTOModel request,
        double timeOut);
}
