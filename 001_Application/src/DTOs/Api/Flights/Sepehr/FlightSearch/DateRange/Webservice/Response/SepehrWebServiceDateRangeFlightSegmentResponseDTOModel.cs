/*
 * One webservice flight: number, departure and arrival times as strings, required origin and
 * destination, aircraft, airline, supplier, up to two stops and the classes on sale.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeFlightSegmentResponseDTOModel
{
    public string FlightNumber { set; get; } = null!;
    public string DepartureDateTime { set; get; } = null!;
    public SepehrWebServiceDateRangeAirportResponseDTOModel Origin { set; get; } = null!;
    public SepehrWebServiceDateRangeAirportResponseDTOModel Destination { set; get; } = null!;
    public string Aircraft { set; get; } = null!;
    public string ArrivalDateTime { set; get; } = null!;
    public int Duration { set; get; }
    public string Airline { set; get; } = null!;
    /// <summary>
    /// SupplierId is a short and IsAirlineScheduleFlight is a flag; neither exists on the charter
    /// segment, which has Remarks instead.
    /// </summary>
    public short SupplierId { set; get; }
    public bool IsAirlineScheduleFlight { set; get; }
    public SepehrWebServiceDateRangeStopResponseDTOModel Stop1 { set; get; } = null!;
    public SepehrWebServiceDateRangeStopResponseDTOModel Stop2 { set; get; } = null!;
    public List<SepehrWebServiceDateRangeFlightClassResponseDTOModel> FlightClassList { set; get; } = null!;
}
