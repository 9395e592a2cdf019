/*
 * Describes one flight segment: the flight number, the airlines, the endpoints, departure and
 * arrival times, the booking class, a promo flag and details from this namespace. RouteLegId is an
 * int, while TurnaRouteLegDTOModel.Id here is a long, so assigning that id to it needs an explicit
 * narrowing cast.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaSegmentDTOModel
    {
        public string? FlightNo { get; set; }
        public string? MarketingAirline { get; set; }
        public string? OperatingAirline { get; set; }
        public string? Origin { get; set; }
        public string? Destination { get; set; }
        public DateTime DepartureDate { get; set; }
        public DateTime ArrivalDate { get; set; }
        public string? BookingClass { get; set; }
        public bool IsPromo { get; set; }
        public int RouteLegId { get; set; }
        public TurnaSegmentDetailDTOModel? Details { get; set; }
    }
}
