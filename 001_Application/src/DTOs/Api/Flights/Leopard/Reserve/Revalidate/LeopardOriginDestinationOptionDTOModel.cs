/*
 * Groups Revalidate flight segments with int journey and connection minutes; the segment list
 * starts null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardOriginDestinationOptionDTOModel
    {
        public int JourneyDurationPerMinute { get; set; }
        public int ConnectionTimePerMinute { get; set; }
        public List<LeopardFlightSegmentDTOModel>? FlightSegments { get; set; }
    }
}
