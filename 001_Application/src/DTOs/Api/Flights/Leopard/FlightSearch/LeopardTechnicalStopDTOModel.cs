/*
 * Holds a stop airport with arrival and departure times kept as strings, unlike the DateTime
 * fields of the Retrieve stop type.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardTechnicalStopDTOModel
    {
        public string? ArrivalAirport { get; set; }
        public string? ArrivalDateTime { get; set; }
        public string? DepartureDateTime { get; set; }
    }
}
