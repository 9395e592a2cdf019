/*
 * Holds the itinerary base, total and tax amounts as decimals, so base-ten amounts add without
 * binary rounding.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardItinTotalFareDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal TotalFare { get; set; }
        public decimal TotalTax { get; set; }
        public string? Currency { get; set; }
    }
}
