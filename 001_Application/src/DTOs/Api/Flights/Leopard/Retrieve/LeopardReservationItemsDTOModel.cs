/*
 * Describes one reserved flight item: airline PNR, airports, terminals, times, flight and airline
 * codes, booking and cabin codes, stops and flags.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardReservationItemsDTOModel
    {
        public string? AirEquipmentType { get; set; }
        public string? AirlinePnr { get; set; }
        /// <summary>
        /// XSX is a plain bool, so it reads false until set.
        /// </summary>
        public bool XSX { get; set; }
        public string? ArrivalAirportLocationCode { get; set; }
        /// <summary>
        /// Both times are nullable here, unlike the search segment, where DepartureDateTime is not.
        /// </summary>
        public DateTime? ArrivalDateTime { get; set; }
        public string? ArrivalTerminal { get; set; }
        /// <summary>
        /// Baggage is typed object and starts null, so its shape is known only at runtime.
        /// </summary>
        public object? Baggage { get; set; } = null!;
        public string? DepartureAirportLocationCode { get; set; }
        public DateTime? DepartureDateTime { get; set; }
        public string? DepartureTerminal { get; set; }
        public string? FlightNumber { get; set; }
        public string? JourneyDuration { get; set; }
        public int JourneyDurationPerMinute { get; set; }
        public string? MarketingAirlineCode { get; set; }
        public string? OperatingAirlineCode { get; set; }
        public bool IsCharter { get; set; }
        public bool IsReturn { get; set; }
        public string? ResBookDesigCode { get; set; }
        public string? CabinClassCode { get; set; }
        public int StopQuantity { get; set; }
    }
}
