/*
 * City reference with id and name for a departure or arrival.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumCityDTOMdel
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
