/*
 * Route legs split into outbound and inbound lists, each leg an origin and destination pair.
 */
namespace Application.DTOs.Shared.Flights
{
    public class FlightRoutesDTOModel()
    {
        public List<FlightRouteOriginDestinationDTOModel> OutboundFlights { get; set; }
        public List<FlightRouteOriginDestinationDTOModel> InboundFlights { get; set; }
    }
}
