/*
 * One charter flight with its number, times, airports, aircraft, airline, remarks, up to two stops
 * and the classes on sale.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeFlightSegmentDTOModel
{
    public string FlightNumber { set; get; } = null!;
    /// <summary>
    /// Departure and arrival times are raw strings, not DateTime values.
    /// </summary>
    public string DepartureDateTime { set; get; } = null!;
    /// <summary>
    /// Origin and Destination may be null here, unlike the webservice segment, where both are
    /// non-nullable.
    /// </summary>
    public SepehrCharterDateRangeAirportDTOModel? Origin { set; get; }
    public SepehrCharterDateRangeAirportDTOModel? Destination { set; get; }
    public string Aircraft { set; get; } = null!;
    public string ArrivalDateTime { set; get; } = null!;
    public int Duration { set; get; }
    public string Airline { set; get; } = null!;
    public string Remarks { set; get; } = null!;
    public SepehrCharterDateRangeStopDTOModel Stop1 { set; get; } = null!;
    public SepehrCharterDateRangeStopDTOModel Stop2 { set; get; } = null!;
    public List<SepehrCharterDateRangeFlightClassDTOModel> FlightClassList { set; get; } = null!;
}
