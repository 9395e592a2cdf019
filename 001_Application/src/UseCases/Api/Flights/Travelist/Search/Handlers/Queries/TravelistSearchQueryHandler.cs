/*
 * Sends an already built provider search request through the injected REST client and returns the
 * wrapped response unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Handlers.Queries;
public class TravelistSearchQueryHandler : IRequestHandler<TravelistSearchQuery, ApiResponse<TravelistFlightSearchResponseDTOModel>>
{
    private readonly ITravelistSearchRestClient _travelistSearchRestClient;

    public TravelistSearchQueryHandler(ITravelistSearchRestClient TravelistSearchService)
    {
        _travelistSearchRestClient = TravelistSearchService;
    }

    public async Task<ApiResponse<TravelistFlightSearchResponseDTOModel>> Handle(TravelistSearchQuery inputParams, CancellationToken cancellationToken)
    {
        // FlightSearchRequest is read only for Options.TimeOut, so it and its Options must be set.
        // TravelistSearchRequest is the payload that is actually sent.
        return await _travelistSearchRestClient.SendRequest(inputParams.ClientProvider, inputParams.TravelistSearchRequest, inputParams.FlightSearchRequest.Options.TimeOut);
    }
}
