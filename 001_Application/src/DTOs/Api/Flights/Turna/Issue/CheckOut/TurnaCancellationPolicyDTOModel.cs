/*
 * Describes one cancellation rule: a penalty amount and currency for an optional date window,
 * whether a refund is allowed, and a text description.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaCancellationPolicyDTOModel
    {
        public decimal PenaltyAmount { get; set; }
        public string? CurrencyCode { get; set; }
        public DateTime? DateTimeFrom { get; set; }
        public DateTime? DateTimeTo { get; set; }
        public bool IsRefundable { get; set; }
        public string? Description { get; set; }
    }
}
