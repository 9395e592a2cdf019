/*
 * A ticket for one passenger, with an integer passenger type code, a passenger id, a status string
 * and a price summary that may be null.
 */
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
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
