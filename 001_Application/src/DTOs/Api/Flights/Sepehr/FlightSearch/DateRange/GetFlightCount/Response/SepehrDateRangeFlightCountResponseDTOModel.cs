/*
 * Holds the number of flights found; it reads 0 when unset.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.GetFlightCount.Response;

public class SepehrDateRangeFlightCountResponseDTOModel
{
    public int FlightCount { set; get; }
}
