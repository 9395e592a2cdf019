/*
 * Forwards a charter search to the charter REST client and returns the client's wrapped response
 * unchanged. The client comes in through the constructor and is kept in the one field that Handle
 * uses.
 */
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Handlers.Queries
{
	public class CharterSearchQueryHandler : IRequestHandler<CharterSearchQuery, ApiResponse<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>>>
	{		
			protected readonly ICharterSearchRestClient _CharterSearchService;

			public CharterSearchQueryHandler(ICharterSearchRestClient CharterSearchService)
			{
				_CharterSearchService = CharterSearchService;
			}

		public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>>> Handle(CharterSearchQuery inputParams, CancellationToken cancellationToken)
		{

			// The timeout comes from the system request's Options, not from the charter model.
			// Both flightSearchRequest and its Options must therefore be set on the query.
			return await _CharterSearchService.SendRequest(inputParams.clientProvider, inputParams.CharterSearchRequest, inputParams.flightSearchRequest.Options.TimeOut);
		}
	}
}
