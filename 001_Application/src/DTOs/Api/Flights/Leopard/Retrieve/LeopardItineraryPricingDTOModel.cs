/*
 * Price summary of a retrieved itinerary, with all amounts in one currency.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardItineraryPricingDTOModel
    {
        /// <summary>
        /// Amounts default to 0 when absent.
        /// </summary>
        public decimal BaseFare { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal TotalTax { get; set; }
        public decimal TotalFare { get; set; }
        public string Currency { get; set; }
    }
}
