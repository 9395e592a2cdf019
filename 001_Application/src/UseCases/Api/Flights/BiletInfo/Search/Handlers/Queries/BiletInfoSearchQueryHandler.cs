/*
 * Sends an already-built BiletInfo search request through the injected REST client and returns
 * that client's ApiResponse as the query result.
 */
using Application.Contracts.Infrastructure.Api.Flights.BiletInfo;
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.BiletInfo.Search.Queries;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Handlers.Queries
{
    public class BiletInfoSearchQueryHandler : IRequestHandler<BiletInfoSearchQuery, ApiResponse<BiletInfoFlightSearchResponseDTOModel>>
    {
        private readonly IBiletInfoSearchRestClient _BiletInfoSearchRestClient;

        public BiletInfoSearchQueryHandler(
            IBiletInfoSearchRestClient BiletInfoSearchService)
        {
            _BiletInfoSearchRestClient = BiletInfoSearchService;
        }

        /// <summary>
        /// The timeout comes from the generic request's Options, so FlightSearchRequest and its
        /// Options must be set on the query; the cancellation token is not passed to the client.
        /// </summary>
        public async Task<ApiResponse<BiletInfoFlightSearchResponseDTOModel>> Handle(BiletInfoSearchQuery inputParams, CancellationToken cancellationToken) =>
            await _BiletInfoSearchRestClient.SendRequest(inputParams.ClientProvider, inputParams.BiletInfoSearchRequest, inputParams.FlightSearchRequest.Options.TimeOut);
    }
}
