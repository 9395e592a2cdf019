/*
 * Search request with token, source and target codes, dates as strings, passenger counts,
 * currency, type, and OneWay as an integer flag. Return_CheckIn is the one field marked nullable.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.FlightSearch;

public class BiletInfoFlightSearchRequestDTOModel
{
    public string Token { get; set; }
    public string Source { get; set; }
    public string Target { get; set; }
    public string CheckIn { get; set; }
    
    public string? Return_CheckIn { get; set; }
    public int Adult { get; set; }
    public int Child { get; set; }
    public int Infant { get; set; }
    public string Currency { get; set; }
    public int OneWay { get; set; }
    public string Type { get; set; }
}
