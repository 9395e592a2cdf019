/*
 * Search response envelope: nullable code and status, name, message, and a data block holding
 * request_id and expire.
 */
namespace Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;

public class TravelistFlightSearchResponseDTOModel
{
    public int? code { get; set; }
    public int? status { get; set; }
    public string name { get; set; }
    public string message { get; set; }
    public TravelistFlightSearchResponse_DataDTOModel data { get; set; }
}
