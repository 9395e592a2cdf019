/*
 * Mirrors the cancellation policy shape, with IsChangeable in place of IsRefundable.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaChangePolicyDTOModel
    {
        public decimal PenaltyAmount { get; set; }
        public string CurrencyCode { get; set; } = null!;
        /// <summary>
        /// On these nullable types, null! simply yields the default null.
        /// </summary>
        public DateTime? DateTimeFrom { get; set; } = null!;
        public DateTime? DateTimeTo { get; set; } = null!;
        public bool IsChangeable { get; set; }
        public string? Description { get; set; } = null!;
    }
}
