/*
 * Holds one named tax with a decimal amount and a currency, for revalidated fares.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardTaxDTOModel
    {
        public string? Name { get; set; }
        public decimal Amount { get; set; }
        public string? Currency { get; set; }
    }
}
