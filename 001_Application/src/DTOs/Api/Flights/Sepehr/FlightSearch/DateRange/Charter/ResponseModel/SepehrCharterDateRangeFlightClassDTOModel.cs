/*
 * One bookable class on a charter segment: cabin, booking code and fare name, the seats left, fare
 * groups for one-way travel and for each direction of a round trip, free baggage per passenger
 * type, cancellation texts and the booking policy. AvailableSeat is a short, which caps the count
 * at 32,767.
 */
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel.BookingPolicies;

namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeFlightClassDTOModel
{
    public string CabinType { set; get; } = null!;
    public string BookingCode { set; get; } = null!;
    public string FareName { set; get; } = null!;
    public short AvailableSeat { set; get; }
    public SepehrCharterDateRangeFareGroupDTOModel OnewayFare { set; get; } = null!;
    /// <summary>
    /// Round-trip fares are split by direction, one group from the origin and one from the
    /// destination.
    /// </summary>
    public SepehrCharterDateRangeFareGroupDTOModel RoundtripFare_FromOrigin { set; get; } = null!;
    public SepehrCharterDateRangeFareGroupDTOModel RoundtripFare_FromDestination { set; get; } = null!;
    public SepehrCharterDateRangeFreeBaggageDTOModel AdultFreeBaggage { set; get; } = null!;
    public SepehrCharterDateRangeFreeBaggageDTOModel ChildFreeBaggage { set; get; } = null!;
    public SepehrCharterDateRangeFreeBaggageDTOModel InfantFreeBaggage { set; get; } = null!;
    public List<SepehrCharterDateRangeCancelationPolicyDTOModel> CancelationPolicyList { set; get; } = null!;
    public SepehrCharterDateRangePolicyDTOModel BookingPolicy { set; get; } = null!;
}
