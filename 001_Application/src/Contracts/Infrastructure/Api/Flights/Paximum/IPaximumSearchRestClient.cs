/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double, returning the search response in ApiResponse.
 */
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Paximum;

public interface IPaximumSearchRestClient
{
    Task<ApiResponse<PaximumFlightSearchResponseDTOModel>> SendRequest(ClientProvidersDTOModel clientProvider, PaximumFlightSearchRequestDTOModel request, double timeOut );
}
