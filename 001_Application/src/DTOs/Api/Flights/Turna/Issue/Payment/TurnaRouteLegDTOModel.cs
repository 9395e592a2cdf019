/*
 * Describes a route leg: a long id, a group id and an ordering number, the origin and destination
 * airports, and the leg status, route type and trip type as strings.
 */
using Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaRouteLegDTOModel
    {
        public long Id { get; set; }
        public int GroupId { get; set; }
        public int SequenceNo { get; set; }
        public string? OriginAirport { get; set; }
        public string? DestinationAirport { get; set; }
        public string? RouteLegStatus { get; set; }
        public string? RouteType { get; set; }
        public string? SearchTripType { get; set; }
    }
}
