/*
 * Describes a flight's carrier and fare details: number, class, fare basis, cabin, refund text,
 * operator, airline codes and names, aircraft and source.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118FlightDetailsDTOModel
    {
        public int flight_number { get; set; }
        public string? @class { get; set; }
        public string? farebasis_code { get; set; }
        public string? cabin { get; set; }
        public string? refund { get; set; }
        public string? @operator { get; set; }
        public int is_charter { get; set; }
        public string? airline { get; set; }
        public bool operating_airline { get; set; }
        public string? airplane { get; set; }
        public string? airline_name { get; set; }
        public string? airline_name_en { get; set; }
        public int source { get; set; }
    }
}
