/*
 * Describes one flight segment of a priced itinerary: times, stops, codes, cabin, operating
 * airline, seats and flags.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardFlightSegmentDTOModel
    {
        /// <summary>
        /// DepartureDateTime is not nullable, so an unset value reads as DateTime.MinValue, while
        /// ArrivalDateTime can be null.
        /// </summary>
        public DateTime DepartureDateTime { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
        public int StopQuantity { get; set; }
        public string? FlightNumber { get; set; }
        public string? ResBookDesigCode { get; set; }
        public string? JourneyDuration { get; set; }
        public int JourneyDurationPerMinute { get; set; }
        public int ConnectionTimePerMinute { get; set; }
        public string? DepartureAirportLocationCode { get; set; }
        public string? ArrivalAirportLocationCode { get; set; }
        public string? MarketingAirlineCode { get; set; }
        public string? CabinClassCode { get; set; }
        public string? CabinClassCodeName { get; set; }
        public LeopardAirlineDTOModel? OperatingAirline { get; set; }
        public string? SeatsRemaining { get; set; }
        public bool IsCharter { get; set; }
        public bool IsReturn { get; set; }
        /// <summary>
        /// Baggages is typed object and starts null, so its shape is not fixed here and readers
        /// must check the runtime type.
        /// </summary>
        public object? Baggages { get; set; } = null!;
    }
}
