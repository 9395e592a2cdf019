/*
 * One route leg as origin and destination strings; the empty primary constructor adds nothing.
 */
namespace Application.DTOs.Shared.Flights
{
    public class FlightRouteOriginDestinationDTOModel()
    {
        public string Origin { get; set; }
        public string Destination { get; set; }
    }
}
