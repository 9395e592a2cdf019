/*
 * Proposal-level sum for one fare-rule type: a single amount with its reference currency id and
 * exchange rate.
 */
using Application.Enums.Shared;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightFareRuleTotalAmountDTOModel
{
    public FlightFareRuleType FlightFareRuleType { get; set; }
    public decimal? Amount { get; set; }
    public int? RefCurrencyId { get; set; }
    public decimal? RefCurrencyExchangeRate { get; set; }
}
