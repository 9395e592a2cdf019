/*
 * Webservice date-range result: the from and to dates as strings, one currency code and the list
 * of flights.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeResponseDTOModel
{
    public string FromDate { set; get; } = null!;
    public string ToDate { set; get; } = null!;
    public string CurrencyCode { set; get; } = null!;
    public List<SepehrWebServiceDateRangeFlightSegmentResponseDTOModel> WebserviceFlightList { set; get; } = null!;
}
