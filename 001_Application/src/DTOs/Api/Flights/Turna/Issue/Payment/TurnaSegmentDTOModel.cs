/*
 * Describes one flight segment: the flight number, the marketing and operating airlines, the
 * endpoints, departure and arrival times, the booking class, a promo flag and optional details.
 * RouteLegId is a long, the same type as TurnaRouteLegDTOModel.Id.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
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
        public long RouteLegId { get; set; }
        public TurnaSegmentDetailDTOModel? Details { get; set; }
    }
}
