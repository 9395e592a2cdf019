/*
 * Breaks a price into base fare, original base fare, tax, surcharge, fees and total amount, all
 * double, with current and original currency codes; its members match
 * AirviaTechTotalPriceDTOModel.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPriceDTOModel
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
