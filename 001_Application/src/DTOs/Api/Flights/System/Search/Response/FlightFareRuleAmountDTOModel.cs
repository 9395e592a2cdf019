/*
 * Per-rule amount holding a total, an amount and a reference amount, plus the reference currency
 * id and exchange rate used with it.
 */
using Application.Enums.Shared;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightFareRuleAmountDTOModel
{
    public FlightFareRuleType FlightFareRuleType { get; set; }

    public decimal? TotalAmount { get; set; }
    public decimal? Amount { get; set; }
    public decimal? RefAmount { get; set; }

    public int? RefCurrencyId { get; set; }
    public decimal? RefCurrencyExchangeRate { get; set; }
}
