/*
 * Carries two system search responses, response and flightSearchResponse, as input to a request
 * whose result is again a FlightSearchResponseDTOModel.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Search.Commands;

public class LeopardAppendFlightSearchResponseToMainResponseCommand:IRequest<FlightSearchResponseDTOModel>
{
	public FlightSearchResponseDTOModel response { get; set; }
	public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
}
