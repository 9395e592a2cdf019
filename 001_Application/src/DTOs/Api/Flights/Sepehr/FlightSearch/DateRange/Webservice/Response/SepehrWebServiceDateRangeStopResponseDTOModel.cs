/*
 * A webservice stop: its airport, the minutes flown up to it, the minutes spent there, and arrival
 * and departure times as strings.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeStopResponseDTOModel
{
    public string AirportIataCode { set; get; } = null!;
    public int FlightDurationUntilThisStopInMinute { set; get; }
    public int StopDurationInMinute { set; get; }
    public string ArrivalDateTime { set; get; } = null!;
    public string DepartureDateTime { set; get; } = null!;
}
