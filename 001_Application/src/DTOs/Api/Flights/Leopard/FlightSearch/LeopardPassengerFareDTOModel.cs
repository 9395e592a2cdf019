/*
 * Holds the fare for one passenger type: decimal base and total amounts, a tax list that starts
 * null, and a currency.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardPassengerFareDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal TotalFare { get; set; }
        public List<LeopardTaxDTOModel>? Taxes { get; set; }
        public string? Currency { get; set; }
    }
}
