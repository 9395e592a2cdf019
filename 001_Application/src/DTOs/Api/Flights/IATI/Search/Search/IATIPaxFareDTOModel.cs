/*
 * Prices one passenger type: currency, price info, type, Number_Of_Pax (starting at 0) and a
 * baggage allowance list that starts null.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIPaxFareDTOModel
    {
        public string? Currency_Code { get; set; }
        public IATIPriceInfoDTOModel? Price_Info { get; set; } = new();
        public string? Pax_Type { get; set; }
        public int Number_Of_Pax { get; set; }
        public List<IATIFareBaggageDTOModel>? Baggage_Allowances { get; set; }
    }
}
