/*
 * Provider reference holding id, name and display name strings.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumProviderDTOModel
    {
        public string DisplayName { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
