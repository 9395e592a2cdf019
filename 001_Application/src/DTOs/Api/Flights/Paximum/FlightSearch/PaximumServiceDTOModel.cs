/*
 * Service with id and name plus the segments it covers as strings.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumServiceDTOModel
    {
        public List<string> Segments { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
