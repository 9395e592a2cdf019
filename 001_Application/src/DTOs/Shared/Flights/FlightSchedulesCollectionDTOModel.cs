/*
 * Outbound and inbound leg times, each entry a departure time with an optional arrival time.
 */
namespace Application.DTOs.Shared.Flights
{
    public class FlightSchedulesCollectionDTOModel
    {
        public List<FlightStopTimeDurationDTOModel> OutboundFlights { get; set; }
        public List<FlightStopTimeDurationDTOModel> InboundFlights { get; set; }
    }
}
