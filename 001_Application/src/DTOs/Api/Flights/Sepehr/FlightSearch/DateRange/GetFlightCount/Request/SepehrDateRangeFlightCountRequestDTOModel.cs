/*
 * Credentials for a date-range flight count request. FetchSupplierWebserviceFlights stays false
 * unless it is set.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.GetFlightCount.Request;

public class SepehrDateRangeFlightCountRequestDTOModel
{
    public string UserName { set; get; } = null!;
    public string Password { set; get; } = null!;
    public bool FetchSupplierWebserviceFlights { set; get; } = false;
}
