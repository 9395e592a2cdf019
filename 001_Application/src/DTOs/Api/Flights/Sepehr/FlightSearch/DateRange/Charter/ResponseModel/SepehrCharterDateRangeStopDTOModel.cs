/*
 * An intermediate stop: its airport, the minutes flown up to it, the minutes spent there, and
 * arrival and departure times kept as strings.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeStopDTOModel
{
    public string AirportIataCode { set; get; } = null!;
    public int FlightDurationUntilThisStopInMinute { set; get; }
    public int StopDurationInMinute { set; get; }
    public string ArrivalDateTime { set; get; } = null!;
    public string DepartureDateTime { set; get; } = null!;
}
