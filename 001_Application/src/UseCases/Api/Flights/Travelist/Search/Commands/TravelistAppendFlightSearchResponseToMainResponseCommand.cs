/*
 * MediatR command holding two flight search responses of the same type, answered with a single
 * FlightSearchResponseDTOModel.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Commands
{
    public class TravelistAppendFlightSearchResponseToMainResponseCommand:IRequest<FlightSearchResponseDTOModel>

    {
        public FlightSearchResponseDTOModel response { get; set; }
        public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
    }
}
