/*
 * MediatR request asking to expand charter search trips into one trip per offer combination, with
 * TripType deciding one-leg or two-leg expansion.
 */
using Application.DTOs.Api.Flights.Charter.Search.FlightSearch;
using Application.Enums.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Search.Commands
{
    public class CharterSplitTripFlightsCommand : IRequest<List<CharterFlightSearchResponseTripDTOModel>>
    {
        public TripType TripType { get; set; }

        public List<CharterFlightSearchResponseTripDTOModel> CharterFlightSearchResponseTrips { get; set; }
    }
}
