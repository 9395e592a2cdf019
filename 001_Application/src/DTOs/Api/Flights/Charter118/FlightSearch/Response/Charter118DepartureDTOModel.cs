/*
 * Describes a flight's departure point with the same location, name, date and time fields as the
 * arrival type, plus dateFA, dateName and terminal.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118DepartureDTOModel
    {
        public string? location_code { get; set; }
        public string? airport_name_fa { get; set; }
        public string? airport_name_en { get; set; }
        public string? city_name_fa { get; set; }
        public string? city_name_en { get; set; }
        public string? country_code { get; set; }
        public string? date { get; set; }
        public string? dateFA { get; set;  }
        public string? dateName { get; set; }
        public string? time { get; set; }
        public string? terminal { get; set; }
    }
}
