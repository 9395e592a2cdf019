/*
 * Names an operating airline by code, flight number and equipment, for segments in the Revalidate
 * namespace.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardAirlineDTOModel
    {
        public string? Code { get; set; }
        public string? FlightNumber { get; set; }
        public string? Equipment { get; set; }
    }
}
