/*
 * Holds fare totals in one currency plus a per-passenger-type list. Price_Info starts as an empty
 * instance, while Pax_Fares starts null.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIFareDetailDTOModel
    {
        public string? Currency_Code { get; set; }
        public IATIPriceInfoDTOModel? Price_Info { get; set; } = new();
        public List<IATIPaxFareDTOModel>? Pax_Fares { get; set; }
    }
}
