/*
 * Charter date-range search result: a single currency code alongside the list of charter flights.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeResponseDTOModel
{
    public string CurrencyCode { set; get; } = null!;
    public List<SepehrCharterDateRangeFlightSegmentDTOModel> CharterFlightList { set; get; } = null!;
}
