/*
 * Describes one booked flight: its airline, departure and arrival ends, optional class, and the
 * list of segments that make it up.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumFlightInfoDTOModel
{
    public string Id { set; get; } = null!;
    /// <summary>
    /// SegmentNumber, Duration, DayChange, Route, StopCount and FlightType are nullable ints, so
    /// absent values read as null, not zero.
    /// </summary>
    public int? SegmentNumber { set; get; }
    public string FlightNo { set; get; } = null!;
    public DateTime? FlightDate { set; get; }
    public PaximumAirlineDTOModel Airline { set; get; } = null!;
    public int? Duration { set; get; }
    public int? DayChange { set; get; }
    public PaximumDepartureArrivalDTOModel Departure { set; get; } = null!;
    public PaximumDepartureArrivalDTOModel Arrival { set; get; } = null!;
    public PaximumFlightClassDTOModel? FlightClass { set; get; }
    public int? Route { set; get; }
    /// <summary>
    /// Declared non-nullable but starts as null, so it must be assigned before anyone iterates it.
    /// </summary>
    public List<PaximumSegmentDTOModel> Segments { set; get; } = null!;
    public int? StopCount { set; get; }
    public int? FlightType { set; get; }
}
