/*
 * Handles the search query by forwarding the provider settings and the provider search request to
 * the search REST client, with the timeout taken from the system request's options.
 */
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Handlers.Queries
{
    public class AsialuxeSearchQueryHandler(IAsialuxeSearchRestClient AsialuxeSearchService) : IRequestHandler<AsialuxeSearchQuery, ApiResponse<AsialuxeFlightSearchResponseDTOModel>>
    {
        private readonly IAsialuxeSearchRestClient _AsialuxeSearchRestClient = AsialuxeSearchService;
        public async Task<ApiResponse<AsialuxeFlightSearchResponseDTOModel>> Handle(AsialuxeSearchQuery inputParams, CancellationToken cancellationToken)
        {
            // The query's properties are nullable, but FlightSearchRequest and its Options are
            // dereferenced here, so they must be set.
            return await _AsialuxeSearchRestClient.SendRequest(inputParams.ClientProvider, inputParams.AsialuxeSearchRequest, inputParams.FlightSearchRequest.Options.TimeOut);
        }
    }
}
