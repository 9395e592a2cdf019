/*
 * Search response holding only a list of flights.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.FlightSearch;

public class BiletInfoFlightSearchResponseDTOModel
{
    public List<BiletInfoFlightSearchResponseFlightsDTOModel> Flights { get; set; }
}
