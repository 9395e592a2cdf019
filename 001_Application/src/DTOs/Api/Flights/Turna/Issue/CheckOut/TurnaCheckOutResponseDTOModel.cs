/*
 * Holds the result of checking out a basket: payment totals before and after booking, the amount
 * still to charge, the customer and charge currencies, the basket state, billing data, route legs,
 * products, notices and notes, passengers with their packages, and payment records. The top-level
 * Name, Message, Type and ShowDetails members have the same shape as each TurnaInnerErrorDTOModel
 * in InnerErrors. A class declared in this CheckOut namespace wins over a same-named class brought
 * in by the Payment using directive, so BillingInformation, Passengers and the payment lists use
 * the CheckOut versions.
 */
using Application.DTOs.Api.Flights.Turna.Issue.Payment;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaCheckOutResponseDTOModel
    {
        public int? BasketId { get; set; }
        public decimal? TotalPaymentAmountBeforeBooking { get; set; }
        public decimal? TotalPaymentAmountAfterBooking { get; set; }
        public decimal? RemainingPaymentChargeAmount { get; set; }
        public string? CustomerCurrency { get; set; }
        public string? ChargeCurrency { get; set; }
        public int? BasketState { get; set; }
        public TurnaBillingInformationDTOModel? BillingInformation { get; set; }
        public List<TurnaRouteLegDTOModel>? RouteLegs { get; set; }
        public List<TurnaProductDTOModel>? Products { get; set; }
        public TurnaFlightProductNoticeDTOModel? FlightProductNotices { get; set; }
        public List<TurnaFlightSpecialNoteDTOModel>? FlightSpecialNotes { get; set; }
        public bool? HasSmartFlight { get; set; }
        public bool? ShowUpdatePassportSections { get; set; }
        public List<TurnaPassengerDTOModel>? Passengers { get; set; }
        public List<TurnaPaymentDTOModel>? BalancePayments { get; set; }
        public List<TurnaPaymentDTOModel>? AllPayments { get; set; }
        public string? Name { get; set; }
        public string? Message { get; set; }
        public string? Type { get; set; }
        public bool? ShowDetails { get; set; }
        public List<TurnaInnerErrorDTOModel>? InnerErrors { get; set; }
    }
}
