/*
 * Search criteria for Charter118 flights: departure and arrival codes, outbound and return dates
 * as strings, and passenger counts for adults, children and infants.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Request
{
    public class Charter118FlightSearchRequestDTOModel
    {
        public string? departure { get; set; }
        public string? arrival { get; set; }
        public string? date { get; set; }
        public string? retDate { get; set; }
        public int adult { get; set; }
        public int child { get; set; }
        public int infant { get; set; }
    }
}
