/*
 * Wraps the single order returned from a charter ticket issue.
 */
namespace Application.DTOs.Api.Flights.Charter.Issue.TicketIssue
{
    public class CharterTicketIssueResponseResultDTOModel
    {
        public CharterTicketIssueResponseOrderDTOModel? Order { get; set; }
    }
}
