/*
 * Holds one passenger type's fare amounts as decimals (base, service tax, tax, total and
 * commission) with a currency; each amount starts at 0.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardTripDetailPassengerFareDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal Tax { get; set; }
        public decimal TotalFare { get; set; }
        public decimal Commission { get; set; }
        public string? Currency { get; set; }
    }
}
