/*
 * Identifies a returning flight by date, number and fare name; the date stays a string and is not
 * parsed here.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel.BookingPolicies;

public class SepehrCharterDateRangeReturningFlightMustEqualToSpecifiedFlightDTOModel
{
    public string FlightDate { set; get; } = null!;
    public string FlightNumber { set; get; } = null!;
    public string FareName { set; get; } = null!;
}
