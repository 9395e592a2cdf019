/*
 * Holds one flight group's totals for base fare, tax, ticket fare and price, each passed through
 * CurrencyDecimalConvertor. There is no validation, and nothing here sums these totals from the
 * per-age fares.
 */
using Application.Utilities;

namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestPriceDetailFlightGroupSummeryDTOModel
{
    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal TotalGroupBaseFare { get; set; }

    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal TotalGroupTax { get; set; }

    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal TotalGroupTicketFare { get; set; }

    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal TotalGroupPrice { get; set; }
}
