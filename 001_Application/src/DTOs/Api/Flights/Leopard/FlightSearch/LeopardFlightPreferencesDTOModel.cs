/*
 * Holds cabin class and trip type as int codes, both 0 until set.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardFlightPreferencesDTOModel
    {
        public int CabinClass { get; set; }
        public int TripType { get; set; }
    }
}
