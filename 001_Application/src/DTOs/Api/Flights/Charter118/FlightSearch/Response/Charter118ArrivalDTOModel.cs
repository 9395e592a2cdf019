/*
 * Describes a flight's arrival point: location code, airport and city names in _fa and _en forms,
 * country code, and date and time as strings.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118ArrivalDTOModel
    {
        public string? location_code { get; set; }
        public string? airport_name_fa { get; set; }
        public string? airport_name_en { get; set; }
        public string? city_name_fa { get; set; }
        public string? city_name_en { get; set; }
        public string? country_code { get; set; }
        public string? date { get; set; }
        public string? time { get; set; }
    }
}
