/*
 * The search response adds data holding an offer_id and an optional expire value, beside the base
 * error and message.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;

namespace Application.DTOs.Api.Flights.Asialuxe.FlightSearch.Search.Response;

public class AsialuxeFlightSearchResponseDTOModel : AsialuxeBaseResponseDTOModel
{
    public AsialuxeFlightSearchResponse_DataDTOModel data { get; set; }
}
public class AsialuxeFlightSearchResponse_DataDTOModel
{
    public string offer_id { get; set; }
    public long? expire { get; set; }
}
