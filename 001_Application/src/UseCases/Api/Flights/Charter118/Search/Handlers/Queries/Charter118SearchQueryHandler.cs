/*
 * Sends a prepared Charter118 search body through the injected REST client and returns that
 * client's ApiResponse as the query result.
 */
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter118.Search.Queries;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Charter118.Search.Handlers.Queries
{
    public class Charter118SearchQueryHandler : IRequestHandler<Charter118SearchQuery, ApiResponse<Charter118FlightSearchResponseDTOModel>>
    {
        private readonly ICharter118SearchRestClient _Charter118SearchService;

        public Charter118SearchQueryHandler(
            ICharter118SearchRestClient Charter118SearchService)
        {
            _Charter118SearchService = Charter118SearchService;
        }

        /// <summary>
        /// The timeout comes from flightSearchRequest.Options, which must be set; the cancellation
        /// token is not passed to the client.
        /// </summary>
        public async Task<ApiResponse<Charter118FlightSearchResponseDTOModel>> Handle(Charter118SearchQuery inputParams, CancellationToken cancellationToken) =>
            await _Charter118SearchService.SendRequest(inputParams.clientProvider, inputParams.Charter118SearchRequest, inputParams.flightSearchRequest.Options.TimeOut);
    }
}
