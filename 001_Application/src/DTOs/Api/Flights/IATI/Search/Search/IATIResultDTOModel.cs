/*
 * Splits search results into departure and return flight lists, each nullable.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIResultDTOModel
    {
        public List<IATIFlightDTOModel>? Departure_Flights { get; set; }
        public List<IATIFlightDTOModel>? Return_Flights { get; set; }
    }
}
