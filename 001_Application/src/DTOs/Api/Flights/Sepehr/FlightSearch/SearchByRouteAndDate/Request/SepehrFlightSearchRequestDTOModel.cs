/*
 * Route-and-date flight search request: credentials, a list of origin-destination legs, a
 * language, and the supplier-webservice flag, which is false by default.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Request;

public class SepehrFlightSearchRequestDTOModel
{
    public string UserName { set; get; } = null!;
    public string Password { set; get; } = null!;
    public List<SepehrOriginDestinationOptionRequestDTOModel> OriginDestinationOptionList { set; get; } = null!;
    public bool FetchSupplierWebserviceFlights { set; get; } = false;
    public string Language { set; get; } = null!;
}

/// <summary>
/// One leg to search, with IATA codes for both ends and the flight date kept as a string.
/// </summary>
public class SepehrOriginDestinationOptionRequestDTOModel
{
    public string OriginIataCode { set; get; } = null!;
    public string DestinationIataCode { set; get; } = null!;
    public string FlightDate { set; get; } = null!;
}
