/*
 * Describes an order after ticket issue: its key, reference, PNR and status, a pending-issuance
 * flag with an optional time limit, and the final amount with its currency.
 */
namespace Application.DTOs.Api.Flights.Charter.Issue.TicketIssue
{
    public class CharterTicketIssueResponseOrderDTOModel
    {
        public Guid OrderKey { get; set; }
        public string? Reference { get; set; }
        public string? PNR { get; set; }
        public string? Status { get; set; }
        public bool IsPendingIssuance { get; set; }
        public DateTime? PendingIssuanceTimeLimit { get; set; }
        public decimal FinalAmount { get; set; }
        public string? Currency { get; set; }
    }
}
