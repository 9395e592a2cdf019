/*
 * Groups flight segments with journey and connection minutes as ints; the segment list starts
 * null.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardOriginDestinationOptionDTOModel
    {
        public int JourneyDurationPerMinute { get; set; }
        public int ConnectionTimePerMinute { get; set; }
        public List<LeopardFlightSegmentDTOModel>? FlightSegments { get; set; }
    }
}
