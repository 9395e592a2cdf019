/*
 * Holds the maximum stay, in days, allowed for a charter fare.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel.BookingPolicies;

public class SepehrCharterDateRangeFareMaxStayDTOModel
{
    public int MaximumStayDay { set; get; }
}
