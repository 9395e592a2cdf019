/*
 * One ticket in a product with PaxType, price summary, passenger id and status, plus a
 * TicketNumber marked string? since it may be absent.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaTicketDTOModel
    {
        public int Id { get; set; }
        public int PaxType { get; set; }
        public string? TicketNumber { get; set; }
        public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
        public int PassengerId { get; set; }
        public string TicketStatus { get; set; }
    }
}
