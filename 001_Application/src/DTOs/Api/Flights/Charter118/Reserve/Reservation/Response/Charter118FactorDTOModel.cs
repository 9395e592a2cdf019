/*
 * Holds a reservation's invoice: the go, details and newFactor item lists, total, return_amount
 * and amount as doubles, and an int currency.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response
{
    public class Charter118FactorDTOModel
    {
        public List<Charter118FactorItemDTOModel>? go { get; set; }
        public List<Charter118FactorItemDTOModel>? details { get; set; }
        public List<Charter118FactorItemDTOModel>? newFactor { get; set; }
        public double total { get; set; }
        public double return_amount { get; set; }
        public double amount { get; set; }
        public int currency { get; set; }
    }
}
