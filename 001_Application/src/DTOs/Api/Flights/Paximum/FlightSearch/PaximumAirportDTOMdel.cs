/*
 * Airport reference with id, code and name, used by departure and arrival points.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumAirportDTOMdel
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
