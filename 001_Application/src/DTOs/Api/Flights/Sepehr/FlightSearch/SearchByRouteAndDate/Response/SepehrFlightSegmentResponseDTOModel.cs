/*
 * Describes one flight segment returned by a Sepehr route-and-date search, with nested airport,
 * stop, class, fare and baggage types. Date-times stay strings, so parsing and time-zone handling
 * fall to whoever reads them. The null! initialisers only silence nullable warnings; each
 * reference property is null until set.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;

public class SepehrFlightSegmentResponseDTOModel
{
    public string FlightNumber { set; get; } = null!;
    public string DepartureDateTime { set; get; } = null!;
    public SepehrAirportResponseDTOModel Origin { set; get; } = null!;
    public SepehrAirportResponseDTOModel Destination { set; get; } = null!;
    public string Aircraft { set; get; } = null!;
    public string ArrivalDateTime { set; get; } = null!;
    /// <summary>
    /// Duration is an int, and no unit is stated here.
    /// </summary>
    public int Duration { set; get; }
    public string Airline { set; get; } = null!;
    /// <summary>
    /// Stops are two fixed slots rather than a list, so a segment can report at most two stops.
    /// </summary>
    public SepehrStopResponseDTOModel Stop1 { set; get; } = null!;
    public SepehrStopResponseDTOModel Stop2 { set; get; } = null!;
    public SepehrFlightClassResponseDTOModel FlightClass { set; get; } = null!;
}

public class SepehrAirportResponseDTOModel
{
    public string Code { set; get; } = null!;
    public string Terminal { set; get; } = null!;
}

public class SepehrStopResponseDTOModel
{
    public string AirportIataCode { set; get; } = null!;
    public int FlightDurationUntilThisStopInMinute { set; get; }
    public int StopDurationInMinute { set; get; }
    public string ArrivalDateTime { set; get; } = null!;
    public string DepartureDateTime { set; get; } = null!;
}

public class SepehrFlightClassResponseDTOModel
{
    public string CabinType { set; get; } = null!;
    public string BookingCode { set; get; } = null!;
    public string FareName { set; get; } = null!;
    /// <summary>
    /// The seat count is a short. Fares and baggage allowances are split into separate adult, child
    /// and infant objects.
    /// </summary>
    public short AvailableSeat { set; get; }
    public SepehrFareResponseDTOModel AdultFare { set; get; } = null!;
    public SepehrFareResponseDTOModel ChildFare { set; get; } = null!;
    public SepehrFareResponseDTOModel InfantFare { set; get; } = null!;
    public SepehrFreeBaggageResponseDTOModel AdultFreeBaggage { set; get; } = null!;
    public SepehrFreeBaggageResponseDTOModel ChildFreeBaggage { set; get; } = null!;
    public SepehrFreeBaggageResponseDTOModel InfantFreeBaggage { set; get; } = null!;
}

public class SepehrFareResponseDTOModel
{
    public decimal BaseFare { set; get; }
    public decimal Tax { set; get; }
    public decimal Payable { set; get; }
}

public class SepehrFreeBaggageResponseDTOModel
{
    /// <summary>
    /// Byte fields limit each baggage count and weight to 0–255.
    /// </summary>
    public byte CheckedBaggageQuantity { set; get; }
    public byte CheckedBaggageTotalWeight { set; get; }
    public byte HandBaggageQuantity { set; get; }
    public byte HandBaggageTotalWeight { set; get; }
}
