/*
 * Totals a price as base fare, original base fare, tax, surcharge, fees and total amount in
 * double, with current and original currencies; it matches AirviaTechPriceDTOModel member for
 * member.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechTotalPriceDTOModel
{
    public double baseFare { get; set; }

    public double originalBaseFare { get; set; }

    public double tax { get; set; }

    public double surcharge { get; set; }

    public double fees { get; set; }

    public double totalAmount { get; set; }

    public string? currencyCode { get; set; }

    public string? originalCurrencyCode { get; set; }
}
