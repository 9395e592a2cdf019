/*
 * Webservice date-range search request: credentials, the flight type to search, and a language
 * string.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Request;

public class SepehrWebServiceDateRangeRequestDTOModel
{
    public string UserName { set; get; } = null!;
    public string Password { set; get; } = null!;
    public SepehrWebServiceDateRangeFlightTypeRequestDTOModel FlightType { set; get; }
    public string Language { set; get; } = null!;
}
