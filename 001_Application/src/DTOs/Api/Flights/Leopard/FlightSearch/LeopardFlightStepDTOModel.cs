/*
 * Holds one search step: origin code, destination code and a departure date kept as a string.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardFlightStepDTOModel
    {
        public string? OriginCode { get; set; }
        public string? DestinationCode { get; set; }
        public string? DepartureDate { get; set; }
    }
}
