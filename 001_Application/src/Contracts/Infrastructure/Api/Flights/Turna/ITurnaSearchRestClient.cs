/*
 * Contract for a flight search that uses the client's provider settings and a request model, with
 * a timeout passed as a double. Unlike the other calls here, it takes no
 * flightProposalReferenceEx.
 */
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Turna;

public interface ITurnaSearchRestClient
{
    Task<ApiResponse<TurnaFlightSearchResponseDTOModel>> SendRequest(
        ClientProvidersDTOModel clientProvider, 
        TurnaFlightSearchRequestDTOModel request,
        double timeOut);
}
