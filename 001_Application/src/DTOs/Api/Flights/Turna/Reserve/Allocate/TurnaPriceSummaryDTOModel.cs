/*
 * Holds a price breakdown as two parallel sets of decimals, the plain fields and the Sale-prefixed
 * ones, plus optional loyalty, refund-insurance and refund values.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaPriceSummaryDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal Discount { get; set; }
        public decimal Tax { get; set; }
        public decimal ServiceCharge { get; set; }
        /// <summary>
        /// This and the other nullable fields read null when not set, while the non-nullable fares
        /// read 0.
        /// </summary>
        public decimal? LoyaltyPoints { get; set; }
        public decimal TotalFare { get; set; }
        public string Currency { get; set; }
        public decimal? RefundInsurancePrice { get; set; }
        public bool? IsRefundInsuranceSelected { get; set; }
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
