/*
 * Holds search criteria: two endpoints, dates as strings, cabin type, an Accept_Pending flag and
 * Pax_List. Pax_List has no initializer, so it stays null until the caller assigns it.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATISearchRequestDTOModel
    {
        public IATIDestinationDTOModel? From_Destination { get; set; }
        public IATIDestinationDTOModel? To_Destination { get; set; }
        public string? Departure_Date { get; set; }
        public string? Return_Date { get; set; }
        public List<IATIRequestPaxDTOModel> Pax_List { get; set; }
        public bool Accept_Pending { get; set; }
        public string? Cabin_Type { get; set; }
    }
}
