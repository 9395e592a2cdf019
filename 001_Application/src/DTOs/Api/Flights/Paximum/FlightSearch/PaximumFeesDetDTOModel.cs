/*
 * Fee breakdown: per-passenger-type items plus a price, both nullable.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFeesDetDTOModel
    {
        public List<PaximumFeesDetItemDTOModel>? Items { get; set; }
        public PaximumPriceDTOModel? Price { get; set; }
    }
}
