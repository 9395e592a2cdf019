/*
 * Carries the request_id string and a nullable long expire value.
 */
namespace Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;

public class TravelistFlightSearchResponse_DataDTOModel
{
    public string request_id { get; set; }
    public long? expire { get; set; }
}
