/*
 * Free baggage for a webservice class as counts and total weights, each a byte from 0 to 255.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeFreeBaggageResponseDTOModel
{
    public byte CheckedBaggageQuantity { set; get; }
    public byte CheckedBaggageTotalWeight { set; get; }
    public byte HandBaggageQuantity { set; get; }
    public byte HandBaggageTotalWeight { set; get; }
}
