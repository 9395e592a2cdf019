/*
 * Holds one named tax with a decimal amount and its currency.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardTaxDTOModel
    {
        public string? Name { get; set; }
        public decimal Amount { get; set; }
        public string? Currency { get; set; }
    }
}
