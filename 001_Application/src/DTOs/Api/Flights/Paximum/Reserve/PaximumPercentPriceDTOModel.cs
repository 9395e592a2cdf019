/*
 * Price given both as a percent and as an amount with currency.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumPercentPriceDTOModel
    {
        public decimal Percent { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
    }
}
