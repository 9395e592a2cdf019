/*
 * Three decimal amounts for a charter price: base fare, tax and final amount.
 */
namespace Application.DTOs.Api.Flights.Charter.Shared
{
    public class CharterPriceDTOModel
    {
        public decimal BaseFare { get; set; }
        public decimal Tax { get; set; }
        public decimal FinalAmount { get; set; }
    }
}
