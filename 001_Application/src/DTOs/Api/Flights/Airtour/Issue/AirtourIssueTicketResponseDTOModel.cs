/*
 * Issue ticket response: the reservation, a success flag, a message and an error, plus an optional
 * version and price change flag.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourIssueTicketResponseDTOModel
    {
        public AirtourAirReservationDTOModel AirReservation { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
        public AirtourErrorDTOModel Error { get; set; }
        public int? Version { get; set; }
        public bool? PriceChange { get; set; }
    }
}
