/*
 * Booking rules attached to a charter fare: round-trip or one-way requirements, lists of returning
 * flights the return must or must not match, tour and same-airline restrictions, and the minimum
 * and maximum stay.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel.BookingPolicies;

public class SepehrCharterDateRangePolicyDTOModel
{
    public bool MustBookRoundtrip { set; get; }
    public List<SepehrCharterDateRangeReturningFlightMustEqualToSpecifiedFlightDTOModel> ReturningFlightMustEqualList { set; get; } = null!;
    public bool MustBookOneway { set; get; }
    public List<SepehrCharterDateRangeReturningFlightMustNotEqualDTOModel> ReturningFlightMustNotEqualList { set; get; } = null!;
    public bool RestrictedForTour { set; get; }
    public bool RestrictedReturningBySameAirline { set; get; }
    /// <summary>
    /// FareMinStay and FareMaxStay each wrap a single day count and are null until assigned.
    /// </summary>
    public SepehrCharterDateRangeFareMinStayDTOModel FareMinStay { set; get; } = null!;
    public SepehrCharterDateRangeFareMaxStayDTOModel FareMaxStay { set; get; } = null!;
}
