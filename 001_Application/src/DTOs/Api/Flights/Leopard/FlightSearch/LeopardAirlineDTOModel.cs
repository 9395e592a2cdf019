/*
 * Names a segment's operating airline by code, flight number and equipment, all nullable strings.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardAirlineDTOModel
    {
        public string? Code { get; set; }
        public string? FlightNumber { get; set; }
        public string? Equipment { get; set; }
    }
}
