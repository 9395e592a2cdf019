/*
 * Holds a stop airport with nullable DateTime arrival and departure times, unlike the string times
 * of the search stop type.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardTechnicalStopsDTOModel
    {
        public string? ArrivalAirport { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
        public DateTime? DepartureDateTime { get; set; }
    }
}
