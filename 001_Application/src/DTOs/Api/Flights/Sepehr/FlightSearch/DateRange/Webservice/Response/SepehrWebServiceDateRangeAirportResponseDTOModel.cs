/*
 * Airport of a webservice segment, given as a required code and terminal.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeAirportResponseDTOModel
{
    public string Code { set; get; } = null!;
    public string Terminal { set; get; } = null!;
}
