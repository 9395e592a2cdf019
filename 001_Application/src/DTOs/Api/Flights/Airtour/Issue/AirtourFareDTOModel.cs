/*
 * Money amount with its currency code and its count of decimal places.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourFareDTOModel
    {
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public int DecimalPlaces { get; set; }
    }
}
