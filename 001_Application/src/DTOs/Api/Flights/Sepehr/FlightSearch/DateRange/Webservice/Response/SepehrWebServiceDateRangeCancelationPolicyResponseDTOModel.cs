/*
 * Cancellation policy text for a webservice fare, tagged with its culture.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeCancelationPolicyResponseDTOModel
{
    public string Culture { set; get; } = null!;
    public string Text { set; get; } = null!;
}
