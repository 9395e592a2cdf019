/*
 * Itemizes one tax by code and country, with a double amount and its currency.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechTaxDetailDTOModel
{
    public string? taxCode { get; set; }

    public string? taxCountryCode { get; set; }

    public double amount { get; set; }

    public string? currencyCode { get; set; }
}
