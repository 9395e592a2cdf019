/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double, returning the search response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Airtour;

public interface IAirtourSearchRestClient
{
    Task<ApiResponse<AirtourFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        AirtourFlightSearchRequestDTOModel request,
         double timeOut);
}
