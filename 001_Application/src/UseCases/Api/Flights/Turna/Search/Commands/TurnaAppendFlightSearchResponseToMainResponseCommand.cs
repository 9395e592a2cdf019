/*
 * Request that pairs two flight search responses of the same type and asks for one flight search
 * response back.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Search.Commands;
public class TurnaAppendFlightSearchResponseToMainResponseCommand : IRequest<FlightSearchResponseDTOModel>
{
    public FlightSearchResponseDTOModel response { get; set; }
    public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
}
