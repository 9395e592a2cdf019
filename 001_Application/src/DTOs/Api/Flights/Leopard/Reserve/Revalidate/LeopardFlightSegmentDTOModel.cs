/*
 * Describes one flight segment of a revalidated itinerary. Its OperatingAirline resolves to the
 * Revalidate airline type, not the FlightSearch one.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardFlightSegmentDTOModel
    {
        /// <summary>
        /// DepartureDateTime is not nullable, so an unset value reads as DateTime.MinValue;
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
        /// Baggages is typed object and starts null, so readers must check its runtime type before
        /// use.
        /// </summary>
        public object? Baggages { get; set; } = null!;
    }
}
