/*
 * Holds the revalidated itinerary's base, total and tax amounts as decimals, free of binary
 * rounding.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardItinTotalFareDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal TotalFare { get; set; }
        public decimal TotalTax { get; set; }
        public string? Currency { get; set; }
    }
}
