/*
 * Forwards an Airtour flight search to the Airtour search REST client and returns the client's
 * response to the MediatR caller unchanged. The handler holds no state of its own, so each query
 * results in a single client call.
 */
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Search.Handlers.Queries
{
    public class AirtourSearchQueryHandler
        : IRequestHandler<AirtourSearchQuery, ApiResponse<AirtourFlightSearchResponseDTOModel>>
    {
        private readonly IAirtourSearchRestClient _airtourSearchService;

        public AirtourSearchQueryHandler(IAirtourSearchRestClient airtourSearchService)
        {
            _airtourSearchService = airtourSearchService;
        }

        /// <summary>
        /// The client receives the prepared Airtour request together with the partner's provider
        /// settings. The timeout comes from the original system search request, so
        /// flightSearchRequest and its Options must be set.
        /// </summary>
        public async Task<ApiResponse<AirtourFlightSearchResponseDTOModel>> Handle(AirtourSearchQuery inputParams, CancellationToken cancellationToken)
        {
            var result = await _airtourSearchService.SendRequest(inputParams.clientProvider, inputParams.airtourSearchRequest, inputParams.flightSearchRequest.Options.TimeOut);

            return result;
        }
    }
}
