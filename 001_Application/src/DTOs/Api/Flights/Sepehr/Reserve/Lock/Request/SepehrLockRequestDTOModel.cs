/*
 * Body for a Sepehr lock call: flat credentials, a departure segment and an optional returning
 * segment, per-age passenger counts and the total payable.
 */
namespace Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;

public class SepehrLockRequestDTOModel
{
    public string UserName { set; get; } = null!;
    public string Password { set; get; } = null!;
    public SepehrLockFlightSegmentRequestDTOModel DepartureSegment { set; get; } = null!;
    public SepehrLockFlightSegmentRequestDTOModel? ReturningSegment { set; get; }
    /// <summary>
    /// The counts are bytes, so each is limited to 0–255 passengers.
    /// </summary>
    public byte AdultCount { set; get; }
    public byte ChildCount { set; get; }
    public byte InfantCount { set; get; }
    public decimal TotalPayable { set; get; }
}

public class SepehrLockFlightSegmentRequestDTOModel
{
    public string OriginIataCode { set; get; } = null!;
    public string DestinationIataCode { set; get; } = null!;
    public string FlightNumber { set; get; } = null!;
    /// <summary>
    /// Segments here carry an optional FlightDate string and no lock id.
    /// </summary>
    public string? FlightDate { set; get; }
    public string FareName { set; get; } = null!;
}
