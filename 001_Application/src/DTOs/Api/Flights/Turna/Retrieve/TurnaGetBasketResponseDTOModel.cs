/*
 * Result of the basket lookup: payment totals before and after booking, the remaining charge,
 * customer and charge currencies, price-change and cancellation flags, basket state, billing,
 * route legs, products, notices, passengers and payments. The same shape also has error fields
 * (Name, Message, Type, ShowDetails, InnerErrors), so a reply may fill either group. Nearly every
 * member is nullable, so callers must check for null before use.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaGetBasketResponseDTOModel
    {
        public int? BasketId { get; set; }
        public decimal? TotalPaymentAmountBeforeBooking { get; set; }
        public decimal? TotalPaymentAmountAfterBooking { get; set; }
        public decimal? RemainingPaymentChargeAmount { get; set; }
        public string? CustomerCurrency { get; set; }
        public string? ChargeCurrency { get; set; }
        public bool? IsPriceChanged { get; set; }
        public bool? IsReservationCanceled { get; set; }
        public int? BasketState { get; set; }
        public TurnaBillingInformationDTOModel? BillingInformation { get; set; }
        public List<TurnaRouteLegDTOModel>? RouteLegs { get; set; }
        public List<TurnaProductDTOModel>? Products { get; set; }
        public TurnaFlightProductNoticeDTOModel? FlightProductNotices { get; set; }
        public List<TurnaFlightSpecialNoteDTOModel>? FlightSpecialNotes { get; set; }
        public bool? HasSmartFlight { get; set; }
        public bool? ShowUpdatePassportSections { get; set; }
        /// <summary>
        /// Declared non-nullable but initialized with null!, so it stays null if the payload omits
        /// it.
        /// </summary>
        public List<TurnaPassengerDTOModel> Passengers { get; set; } = null!;
        public List<TurnaPaymentDTOModel>? BalancePayments { get; set; }
        public List<TurnaPaymentDTOModel>? AllPayments { get; set; }
        public string? Name { get; set; }
        public string? Message { get; set; }
        public string? Type { get; set; }
        public bool? ShowDetails { get; set; }
        public List<TurnaInnerErrorDTOModel>? InnerErrors { get; set; }
    }
}
