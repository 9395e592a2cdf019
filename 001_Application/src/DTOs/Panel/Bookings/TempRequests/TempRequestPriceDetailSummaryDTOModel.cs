/*
 * A price breakdown for a temp request: passenger count, then base fare, taxes, fare and price for
 * adults, children and infants, then totals and the fare-rule, adjustment, extra-service,
 * refundable, final, price and amount figures. Every decimal goes through CurrencyDecimalConvertor
 * during Newtonsoft.Json serialization, while PassengerCount is written as a plain number. Nothing
 * is computed here; the totals hold whatever the caller sets, so keeping them consistent with the
 * per-type figures is up to the code that fills them.
 */
using Application.Utilities;
using Newtonsoft.Json;

namespace Application.DTOs.Panel.Bookings.TempRequests
{
    public class TempRequestPriceDetailSummaryDTOModel
    {
        public int PassengerCount { get; set; }

        /// <summary>
        /// The converter applies per property, so a new decimal added without this attribute would
        /// use Newtonsoft's default form, and System.Text.Json ignores this attribute.
        /// </summary>
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal AdultBaseFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal AdultTaxes { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal AdultFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal AdultPrice { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ChildBaseFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ChildTaxes { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ChildFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ChildPrice { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal InfantBaseFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal InfantTaxes { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal InfantFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal InfantPrice { get; set; }

        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TotalBaseFare { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TotalTax { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TotalTicketFare { get; set; }
        /// <summary>
        /// A second ticket-fare total kept beside TotalTicketFare, also routed through the
        /// converter.
        /// </summary>
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TRY_TotalTicketFare { get; set; }

        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TotalFareRulesAmount { get; set; }

        /// <summary>
        /// AdjustementAmount keeps its spelling, because renaming it would change the JSON key
        /// Newtonsoft writes and reads.
        /// </summary>
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal AdjustementAmount { get; set; }

        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ExtraServicesAmount { get; set; }

        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal RefundableAmount { get; set; }

        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal FinalAmount { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TotalPrice { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal TotalAmount { get; set; }
    }
}
