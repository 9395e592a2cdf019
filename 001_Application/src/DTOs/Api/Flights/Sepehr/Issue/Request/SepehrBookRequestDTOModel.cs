/*
 * Body for a Sepehr book call. It carries credentials, a departure segment and an optional
 * returning segment, passengers split into adult, child and infant lists, contact details, the
 * total payable and a local inventory PNR.
 */
namespace Application.DTOs.Api.Flights.Sepehr.Issue.Request;

public class SepehrBookRequestDTOModel
{
    /// <summary>
    /// Credentials travel inside the request body itself, as flat UserName and Password strings.
    /// </summary>
    public string UserName { set; get; } = null!;
    public string Password { set; get; } = null!;
    public SepehrBookFlightSegmentRequestDTOModel DepartureSegment { set; get; } = null!;
    /// <summary>
    /// Only ReturningSegment is nullable, so a request can carry the departure leg alone.
    /// </summary>
    public SepehrBookFlightSegmentRequestDTOModel? ReturningSegment { set; get; }
    public List<SepehrBookPassengerRequestDTOModel> AdultPassengerList { set; get; } = null!;
    public List<SepehrBookPassengerRequestDTOModel> ChildPassengerList { set; get; } = null!;
    public List<SepehrBookPassengerRequestDTOModel> InfantPassengerList { set; get; } = null!;
    public string Email { set; get; } = null!;
    public string MobileNumber { set; get; } = null!;
    public decimal TotalPayable { set; get; }
    public string YourLocalInventoryPnr { set; get; } = null!;
}

public class SepehrBookFlightSegmentRequestDTOModel
{
    public string OriginIataCode { set; get; } = null!;
    public string DestinationIataCode { set; get; } = null!;
    public string FlightNumber { set; get; } = null!;
    /// <summary>
    /// DepartureDateTime and LockId are the optional fields of a segment; the date is a plain
    /// string.
    /// </summary>
    public string? DepartureDateTime { set; get; }
    public string FareName { set; get; } = null!;
    public int? LockId { set; get; }
}

public class SepehrBookPassengerRequestDTOModel
{
    public string Title { set; get; } = null!;
    public string FirstName { set; get; } = null!;
    public string LastName { set; get; } = null!;
    /// <summary>
    /// BirthDate, IranianNationalId and Passport are all nullable; this model enforces none of
    /// them.
    /// </summary>
    public string? BirthDate { set; get; }
    public string? IranianNationalId { set; get; }
    public SepehrBookPassportRequestDTOModel? Passport { set; get; }
}

public class SepehrBookPassportRequestDTOModel
{
    public string Number { set; get; } = null!;
    public string? ExpiryDate { set; get; }
    public string NationalityCountryCode { set; get; } = null!;
    public string PlaceOfIssueCountryCode { set; get; } = null!;
}
