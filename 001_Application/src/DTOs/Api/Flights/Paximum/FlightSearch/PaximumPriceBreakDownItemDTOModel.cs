/*
 * Price for one passenger type and its passenger count in an offer's breakdown.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumPriceBreakDownItemDTOModel
    {
        public int PassengerType { get; set; }
        public int PassengerCount { get; set; }
        public PaximumPriceDTOModel Price { get; set; }
    }
}
