/*
 * Carries a single airport code string for a charter location.
 */
namespace Application.DTOs.Api.Flights.Charter.Shared
{
    public class CharterLocationDTOModel
    {
        public string AirportCode { get; set; }
    }
}
