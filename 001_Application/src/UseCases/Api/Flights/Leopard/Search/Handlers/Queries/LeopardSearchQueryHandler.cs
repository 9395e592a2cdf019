/*
 * Runs a Leopard search by passing three things to the Leopard rest client: the query's client
 * provider, its prebuilt Leopard request, and the timeout from the original system request's
 * options. The client's ApiResponse is returned unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Search.Queries;
using MediatR;


namespace Application.UseCases.Api.Flights.Leopard.Search.Handlers.Queries
{
    public class LeopardSearchQueryHandler : IRequestHandler<LeopardSearchQuery, ApiResponse<LeopardFlightSearchResponseDTOModel>>
    {
        private readonly ILeopardSearchRestClient _LeopardSearchRestClient;

        public LeopardSearchQueryHandler(ILeopardSearchRestClient LeopardSearchService)
        {
            _LeopardSearchRestClient = LeopardSearchService;
        }

        public async Task<ApiResponse<LeopardFlightSearchResponseDTOModel>> Handle(LeopardSearchQuery inputParams, CancellationToken cancellationToken)
        {
            // flightSearchRequest and its Options must both be set, because the timeout is read
            // through them.
            return await _LeopardSearchRestClient.SendRequest(inputParams.ClientProvider, inputParams.LeopardSearchRequest, inputParams.flightSearchRequest.Options.TimeOut);
        }
    }
}
