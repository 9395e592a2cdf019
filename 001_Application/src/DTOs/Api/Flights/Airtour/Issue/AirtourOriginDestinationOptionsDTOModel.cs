/*
 * One direction of travel: its segments, a reference number, a direction id, the elapsed time and
 * the cabin class.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourOriginDestinationOptionsDTOModel
    {
        public List<AirtourFlightSegmentDTOModel> FlightSegment { get; set; }
        public string RefNumber { get; set; }
        public int DirectionId { get; set; }
        public int ElapsedTime { get; set; }
        public string CabinClass { get; set; }
    }
}
