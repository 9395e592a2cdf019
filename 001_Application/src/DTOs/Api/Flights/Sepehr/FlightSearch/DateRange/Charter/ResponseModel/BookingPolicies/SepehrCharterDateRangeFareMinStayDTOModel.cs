/*
 * Holds the minimum stay, in days, required for a charter fare.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel.BookingPolicies;

public class SepehrCharterDateRangeFareMinStayDTOModel
{
    public int MinimumStayDay { set; get; }
}
