/*
 * Reservation summary: booking and agency numbers, date range, note, many optional price figures,
 * commission percentages, integer status codes and creation date.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumReservationInfoDTOModel
    {
        public string? BookingNumber { get; set; }
        /// <summary>
        /// Begin and end dates are non-nullable and read as DateTime.MinValue when unset.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Note { get; set; }
        public string? AgencyReservationNumber { get; set; }
        /// <summary>
        /// Each price figure is a nullable amount-with-currency; null means not supplied rather
        /// than zero.
        /// </summary>
        public PaximumPriceDTOModel? SalePrice { get; set; }
        public PaximumPriceDTOModel? SupplementDiscount { get; set; }
        public PaximumPriceDTOModel? PassengerEB { get; set; }
        public PaximumPriceDTOModel? AgencyEB { get; set; }
        public PaximumPriceDTOModel? PassengerAmountToPay { get; set; }
        public PaximumPriceDTOModel? AgencyAmountToPay { get; set; }
        public PaximumPriceDTOModel? Discount { get; set; }
        public PaximumPriceDTOModel? AgencyBalance { get; set; }
        public PaximumPriceDTOModel? PassengerBalance { get; set; }
        /// <summary>
        /// Commission figures use the percent-and-amount shape instead of plain prices.
        /// </summary>
        public PaximumPercentPriceDTOModel? AgencyCommission { get; set; }
        public PaximumPercentPriceDTOModel? BrokerCommission { get; set; }
        public PaximumPercentPriceDTOModel? AgencySupplementCommission { get; set; }
        public PaximumPriceDTOModel? PromotionAmount { get; set; }
        public PaximumPriceDTOModel? PriceToPay { get; set; }
        public PaximumPriceDTOModel? AgencyPriceToPay { get; set; }
        public PaximumPriceDTOModel? PassengerPriceToPay { get; set; }
        public PaximumPriceDTOModel? TotalPrice { get; set; }
        /// <summary>
        /// Plain decimal, unlike the other discount fields; unset is 0.
        /// </summary>
        public decimal AgencyDiscount { get; set; }
        /// <summary>
        /// Status codes are non-nullable ints that default to 0 when absent.
        /// </summary>
        public int ReservationStatus { get; set; }
        public int ConfirmationStatus { get; set; }
        public int PaymentStatus { get; set; }
        /// <summary>
        /// Reserve-side reservable info, holding only the flag.
        /// </summary>
        public PaximumReservableInfoDTOModel? ReservableInfo { get; set; }
        public int PaymentFrom { get; set; }
        public DateTime CreateDate { get; set; }
    }
}
