/*
 * Price breakdown as an optional list of per-passenger-type items.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumPriceBreakDownDTOModel
    {
        public List<PaximumPriceBreakDownItemDTOModel>? Items { get; set; }
    }
}
