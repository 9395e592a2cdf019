/*
 * One bookable class on a webservice segment, with the same fields as the charter class: cabin,
 * booking code, fare name, seats left, one-way and directional round-trip fare groups, free
 * baggage per passenger type and cancellation texts. It has no booking policy, which the charter
 * class carries.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeFlightClassResponseDTOModel
{
    public string CabinType { set; get; } = null!;
    public string BookingCode { set; get; } = null!;
    public string FareName { set; get; } = null!;
    /// <summary>
    /// A short, so the seat count cannot exceed 32,767.
    /// </summary>
    public short AvailableSeat { set; get; }
    public SepehrWebServiceDateRangeFareGroupResponseDTOModel OnewayFare { set; get; } = null!;
    public SepehrWebServiceDateRangeFareGroupResponseDTOModel RoundtripFare_FromOrigin { set; get; } = null!;
    public SepehrWebServiceDateRangeFareGroupResponseDTOModel RoundtripFare_FromDestination { set; get; } = null!;
    public SepehrWebServiceDateRangeFreeBaggageResponseDTOModel AdultFreeBaggage { set; get; } = null!;
    public SepehrWebServiceDateRangeFreeBaggageResponseDTOModel ChildFreeBaggage { set; get; } = null!;
    public SepehrWebServiceDateRangeFreeBaggageResponseDTOModel InfantFreeBaggage { set; get; } = null!;
    public List<SepehrWebServiceDateRangeCancelationPolicyResponseDTOModel> CancelationPolicyList { set; get; } = null!;
}
