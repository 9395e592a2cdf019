/*
 * Fee line for one passenger type and quantity, holding original price, rate, price and total
 * price.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFeesDetItemDTOModel
    {
        /// <summary>
        /// unknown = 0, adult = 1, child = 2, infant = 3
        /// </summary>
        public int PassengerType { get; set; }
        /// <summary>
        /// Quantity and amounts default to 0 if absent.
        /// </summary>
        public int Quantity { get; set; }
        public decimal OriginalPrice { get; set; }
        public decimal Rate { get; set; }
        public decimal Price { get; set; }
        public decimal TotalPrice { get; set; }

    }
}
