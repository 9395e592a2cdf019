/*
 * Describes one flight segment of a retrieved order: its key, position, endpoints, marketing and
 * operating airlines, flight number, aircraft, times and durations.
 */
using Application.DTOs.Api.Flights.Charter.Shared;

namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveSegmentDTOModel
    {
        public string? SegmentKey { get; set; }
        public int SegmentOrder { get; set; }
        public CharterLocationDTOModel? Origin { get; set; }
        public CharterLocationDTOModel? Destination { get; set; }
        public CharterAirlineDTOModel? MarketingAirline { get; set; }
        public CharterAirlineDTOModel? OperatingAirline { get; set; }
        public string? FlightNumber { get; set; }
        public string? Aircraft { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime ArrivalDateTime { get; set; }
        /// <summary>
        /// Duration and LayoverDuration are plain ints, and this type fixes no unit for them.
        /// </summary>
        public int Duration { get; set; }
        public int LayoverDuration { get; set; }
    }
}
