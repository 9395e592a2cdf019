/*
 * Pairs an origin and a destination location into one active charter route; either side may be
 * null.
 */
using Application.DTOs.Api.Flights.Charter.Shared;

namespace Application.DTOs.Api.Flights.Charter.ActiveRoutes.Response
{
    public class CharterFlightActiveRoutesDTOModel
    {
        public CharterLocationDTOModel? Origin { get; set; }
        public CharterLocationDTOModel? Destination { get; set; }
    }
}
