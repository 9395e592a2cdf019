/*
 * Carries the system search request, a search response and the client provider as input to a
 * request that returns a FlightSearchResponseDTOModel, the same type as its response property.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Search.Commands;

public class LeopardSearchSetBaggaeCommand:IRequest<FlightSearchResponseDTOModel>
{
	public FlightSearchRequestDTOModel flightSearchRequest { get; set; }

	public FlightSearchResponseDTOModel response { get; set; }

	public ClientProvidersDTOModel ClientProvider { get; set; }
}
