/*
 * Same shape as the must-equal entry: a flight date string, a flight number and a fare name.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel.BookingPolicies;

public class SepehrCharterDateRangeReturningFlightMustNotEqualDTOModel
{
    public string FlightDate { set; get; } = null!;
    public string FlightNumber { set; get; } = null!;
    public string FareName { set; get; } = null!;
}
