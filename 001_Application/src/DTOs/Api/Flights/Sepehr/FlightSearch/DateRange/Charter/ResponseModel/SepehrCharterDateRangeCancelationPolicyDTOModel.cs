/*
 * One cancellation policy text together with the culture it is written for.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeCancelationPolicyDTOModel
{
    public string Culture { set; get; } = null!;
    public string Text { set; get; } = null!;
}
