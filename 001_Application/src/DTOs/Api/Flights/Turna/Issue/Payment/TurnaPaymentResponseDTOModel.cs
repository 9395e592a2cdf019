/*
 * Holds the result of a payment call on a basket: totals before and after booking, the remaining
 * charge amount, the customer and charge currencies, the basket state, billing data, route legs,
 * products, special notes, passengers and payment records. Unlike the checkout response, it has no
 * product notice, smart flight or passport section members. The top-level Name, Message, Type and
 * ShowDetails match the shape of each TurnaInnerErrorDTOModel in InnerErrors.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaPaymentResponseDTOModel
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
        public List<TurnaFlightSpecialNoteDTOModel>? FlightSpecialNotes { get; set; }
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
