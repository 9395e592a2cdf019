/*
 * One priced flight option: itinerary id, direction, segments, provider, day-cross count, total
 * minutes and offers. It mirrors AirviaTechItineraryDTOModel, but its segments hold a single
 * booking class and offers are attached.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared
{
    public class AirviaTechFlightDTOModel
    {
        public string itineraryId { get; set; }
        public int segmentNumber { get; set; }
        public string directionType { get; set; }
        public List<AirviaTechFlightSegmentDTOModel> segments { get; set; }
        public AirviaTechProviderDTOModel provider { get; set; }
        public int dayCrossCount { get; set; }
        public int totalFlightTimeInMinute { get; set; }
        public List<AirviaTechOfferDTOModel> offers { get; set; }
    }
}
