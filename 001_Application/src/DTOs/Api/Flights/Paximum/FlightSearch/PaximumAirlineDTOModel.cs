/*
 * Airline reference with id, name and an optional international code.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumAirlineDTOModel
    {
        public string? InternationalCode { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
