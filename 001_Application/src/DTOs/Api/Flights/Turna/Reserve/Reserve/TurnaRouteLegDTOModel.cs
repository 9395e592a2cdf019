/*
 * One leg of the route: long id, group and sequence numbers, origin and destination airports, and
 * status and type values as strings.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaRouteLegDTOModel
    {
        public long Id { get; set; }
        public int GroupId { get; set; }
        public int SequenceNo { get; set; }
        public string OriginAirport { get; set; }
        public string DestinationAirport { get; set; }
        public string RouteLegStatus { get; set; }
        public string RouteType { get; set; }
        public string SearchTripType { get; set; }
    }
}
