/*
 * Describes a booked order by key, reference, status, creation time, ticketing deadline and final
 * amount with currency; the created-order type extends it.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookResponseOrderDTOModel
    {
        public Guid OrderKey { get; set; }
        public string? Reference { get; set; }
        public string? Status { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime TicketTimeLimit { get; set; }
        public decimal FinalAmount { get; set; }
        public string? Currency { get; set; }
    }
}
