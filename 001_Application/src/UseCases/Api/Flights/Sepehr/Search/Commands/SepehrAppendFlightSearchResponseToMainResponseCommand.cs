/*
 * Pairs two system flight search responses, response and flightSearchResponse, as input to a
 * request that yields a single FlightSearchResponseDTOModel.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Commands
{
    public class SepehrAppendFlightSearchResponseToMainResponseCommand : IRequest<FlightSearchResponseDTOModel>
    {
        public FlightSearchResponseDTOModel response { get; set; }

        public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
    }
}
