/*
 * Holds the flights grouped under one integer DirectionType value.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.FlightSearch;

public class BiletInfoAnalizedFlightSearchResponseDTOModel
{
    public int DirectionType { get; set; }
    public List<BiletInfoFlightSearchResponseFlightsDTOModel> Flights { get; set; }
}
