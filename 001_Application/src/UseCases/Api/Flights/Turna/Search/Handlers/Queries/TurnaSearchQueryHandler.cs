/*
 * Sends an already built Turna search request through the Turna REST client and returns the
 * client's wrapped response unchanged. The timeout comes from the original system request's
 * options rather than from the Turna request or the provider settings.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Search.Handlers.Queries
{
    public class TurnaSearchQueryHandler : IRequestHandler<TurnaSearchQuery, ApiResponse<TurnaFlightSearchResponseDTOModel>>
    {
        private readonly ITurnaSearchRestClient _turnaSearchRestClient;

        public TurnaSearchQueryHandler(ITurnaSearchRestClient turnaSearchService)
        {
            _turnaSearchRestClient = turnaSearchService;
        }

        public async Task<ApiResponse<TurnaFlightSearchResponseDTOModel>> Handle(TurnaSearchQuery inputParams, CancellationToken cancellationToken)
        {
            // flightSearchRequest and its Options must both be set, or reading TimeOut throws a
            // NullReferenceException before any request is sent.
            return await _turnaSearchRestClient.SendRequest(inputParams.ClientProvider, inputParams.TurnaSearchRequest, inputParams.flightSearchRequest.Options.TimeOut);
        }
    }
}
