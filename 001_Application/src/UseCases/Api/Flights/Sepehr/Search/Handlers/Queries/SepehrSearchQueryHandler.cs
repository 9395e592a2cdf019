/*
 * Runs the provider search query. It passes the client provider, the provider-specific request and
 * the timeout from the general search request's options to the search rest client, then returns
 * the client's ApiResponse as is, with no changes and no error handling.
 */
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Handlers.Queries
{
    public class SepehrSearchQueryHandler
        : IRequestHandler<SepehrSearchQuery, ApiResponse<SepehrFlightSearchResponseDTOModel>>
    {
        private readonly ISepehrSearchRestClient _sepehrSearchRestClient;

        public SepehrSearchQueryHandler(ISepehrSearchRestClient sepehrSearchService)
        {
            _sepehrSearchRestClient = sepehrSearchService;
        }

        public async Task<ApiResponse<SepehrFlightSearchResponseDTOModel>> Handle(SepehrSearchQuery inputParams, CancellationToken cancellationToken)
        {
            // flightSearchRequest and its Options are read without null checks, so both must be
            // set on the query. The cancellation token is not forwarded to the client.
            var response = await _sepehrSearchRestClient.SendRequest(inputParams.ClientProvider,
                                                                     inputParams.sepehrSearchRequest,
                                                                     inputParams.flightSearchRequest.Options.TimeOut);
            return response;
        }
    }
}
