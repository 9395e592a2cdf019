/*
 * Repriced totals for a booking, with markups, an exchange rate, and a pricing list per passenger
 * type giving total, reference total, fare and tax.
 */
namespace Application.DTOs.Api.Flights.System.Reserve.Response;

public class NewPriceDTOModel
{
    public decimal Total { get; set; }
    public decimal TotalRef { get; set; }
    public decimal TotalFare { get; set; }
    public decimal TotalTax { get; set; }
    public decimal? TotalSingleAdultFare { get; set; }
    public decimal? TotalSingleAdultFareRef { get; set; }
    public decimal TotalMarkup1 { get; set; }
    public decimal TotalMarkup2 { get; set; }
    /// <summary>
    /// ExchangeRate is an int, so it cannot hold a fractional rate.
    /// </summary>
    public int ExchangeRate { get; set; }
    public List<NewPricingDTOModel> Pricing { get; set; }
}

public class NewPricingDTOModel
{
    public string PaxType { get; set; }
    public decimal Total { get; set; }
    public decimal TotalRef { get; set; }
    public decimal Fare { get; set; }
    public decimal Tax { get; set; }
}
