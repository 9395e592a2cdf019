/*
 * One leg's times: departure always holds a value, while arrival is nullable and may be absent.
 */
namespace Application.DTOs.Shared.Flights
{
    public class FlightStopTimeDurationDTOModel
    {
        public DateTime DepartureDateTime { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
    }
}
