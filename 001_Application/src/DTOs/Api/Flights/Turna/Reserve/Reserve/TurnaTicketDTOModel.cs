/*
 * One ticket within a product, with its PaxType, its own price summary, a passenger id and a
 * status string.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaTicketDTOModel
    {
        public int Id { get; set; }
        public int PaxType { get; set; }
        public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
        public int PassengerId { get; set; }
        public string TicketStatus { get; set; }
    }
}
