/*
 * An issued ticket: id, an int passenger type, ticket number, price summary, passenger id and a
 * status string.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

public class TurnaTicketDTOModel
{
    public int Id { get; set; }
    public int PaxType { get; set; }
    public string TicketNumber { get; set; }
    public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
    public int PassengerId { get; set; }
    public string TicketStatus { get; set; }
}
