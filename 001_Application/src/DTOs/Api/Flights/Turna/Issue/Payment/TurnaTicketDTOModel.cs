/*
 * A ticket for one passenger, with an integer passenger type code, a status string and its own
 * price summary.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaTicketDTOModel
    {
        public int Id { get; set; }
        public int PaxType { get; set; }
        public TurnaPriceSummaryDTOModel? PriceSummary { get; set; }
        public int PassengerId { get; set; }
        public string? TicketStatus { get; set; }
    }
}
