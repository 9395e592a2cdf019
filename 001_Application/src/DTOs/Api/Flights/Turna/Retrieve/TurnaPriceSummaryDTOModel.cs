/*
 * Price breakdown in the Retrieve namespace, with the same plain and Sale-prefixed fares as the
 * Reserve model plus TotalChargeAmount and ChargeCurrency.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaPriceSummaryDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal Discount { get; set; }
        public decimal Tax { get; set; }
        public decimal ServiceCharge { get; set; }
        /// <summary>
        /// This and the other nullable values read null when unset, while the non-nullable fares
        /// read 0.
        /// </summary>
        public decimal? LoyaltyPoints { get; set; }
        public decimal TotalFare { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Nullable, and paired with its own ChargeCurrency below, separate from the Currency of
        /// the fares above.
        /// </summary>
        public decimal? TotalChargeAmount { get; set; }
        public decimal? RefundInsurancePrice { get; set; }
        public bool? IsRefundInsuranceSelected { get; set; }
        public string ChargeCurrency { get; set; }
        public decimal SaleBaseFare { get; set; }
        public decimal SaleDiscount { get; set; }
        public decimal SaleTax { get; set; }
        public decimal SaleServiceCharge { get; set; }
        public decimal SaleTotalFixFare { get; set; }
        public decimal? SaleRefundInsurancePrice { get; set; }
        public decimal? RefundFare { get; set; }
        public bool? IsPostBooking { get; set; }
    }
}
