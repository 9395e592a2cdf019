/*
 * MediatR command carrying two system flight-search response models, response and
 * flightSearchResponse, and asking for one FlightSearchResponseDTOModel back. Both are settable
 * properties with no defaults.
 */
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Commands
{
    public class PaximumAppendFlightSearchResponseToMainResponseCommand : IRequest<FlightSearchResponseDTOModel>
    {
        public FlightSearchResponseDTOModel response { get; set; }
        public FlightSearchResponseDTOModel flightSearchResponse { get; set; }
    }
}
