/*
 * One cancellation rule: a penalty amount in a currency, an optional validity window, a refundable
 * flag and free text.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaCancellationPolicyDTOModel
    {
        public decimal PenaltyAmount { get; set; }
        public string CurrencyCode { get; set; } = null!;
        public DateTime? DateTimeFrom { get; set; }
        public DateTime? DateTimeTo { get; set; }
        public bool IsRefundable { get; set; }
        public string? Description { get; set; }
    }
}
