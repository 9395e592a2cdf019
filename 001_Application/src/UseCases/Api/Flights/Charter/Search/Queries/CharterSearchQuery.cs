/*
 * Carries one charter search through MediatR: the client-provider pairing, the system search
 * request and the charter-format request. The handler reads the timeout from the second and sends
 * the third.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Queries
{
	public class CharterSearchQuery : IRequest<ApiResponse<CharterBaseResonseDTOModel<CharterFlightSearchResponseResultDTOModel>>>
	{
		public ClientProvidersDTOModel clientProvider { get; set; }
		public FlightSearchRequestDTOModel flightSearchRequest { get; set; }
		public CharterFlightSearchRequestDTOModel CharterSearchRequest { get; set; }

	}
}
