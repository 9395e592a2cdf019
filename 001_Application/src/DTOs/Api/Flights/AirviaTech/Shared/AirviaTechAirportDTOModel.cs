/*
 * Carries one airport's codes, names, city, country and time zone name, with optional coordinates
 * in geoLocation.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechAirportDTOModel
{
    public string airportCode { get; set; }
    public string airportName { get; set; }
    public string cityCode { get; set; }
    public string cityName { get; set; }
    public string countryCode { get; set; }
    public string countryName { get; set; }
    public string timezoneName { get; set; }
    public AirviaTechGeoLocationDTOModel geoLocation { get; set; }
}
