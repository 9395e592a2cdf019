/*
 * Free baggage per passenger type as piece counts and total weights. Each is a byte, so values run
 * from 0 to 255.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeFreeBaggageDTOModel
{
    public byte CheckedBaggageQuantity { set; get; }
    public byte CheckedBaggageTotalWeight { set; get; }
    public byte HandBaggageQuantity { set; get; }
    public byte HandBaggageTotalWeight { set; get; }
}
