/*
 * A route leg record: a long Id, group and sequence numbers, origin and destination airports, and
 * status, route type and trip type strings. CheckOut segments carry a RouteLegId of the same long
 * type.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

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
