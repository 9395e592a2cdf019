/*
 * Latitude and longitude, each nullable so missing coordinates stay null.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechGeoLocationDTOModel
{
    public double? lat { get; set; }
    public double? lon { get; set; }
}
