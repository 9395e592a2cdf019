/*
 * Country reference holding an id and a name, both strings.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumCountryDTOMdel
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
