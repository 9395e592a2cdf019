/*
 * Search-result group: one route of a proposal, with its summary fields and the list of
 * FlightDetailDTOModel legs that make it up.
 */
namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightGroupDTOModel
{
    /// <summary>
    /// Index is a string here, whereas FlightDetailDTOModel.Index is int?, so the two can't be
    /// compared without conversion.
    /// </summary>
    public string? Index { get; set; }
    public string? InternalId { get; set; }
    public int? RouteNo { get; set; }

    public string? Origin { get; set; }
    public string? OriginAirportName { get; set; }
    public string? OriginCity { get; set; }
    public string? Destination { get; set; }
    public string? DestinationAirportName { get; set; }
    public string? DestinationCity { get; set; }

    public string? AirlineCode { get; set; }
    public string? AirlineName { get; set; }
    public DateTime? Departure { get; set; }
    public string? DepartureDate { get; set; }
    public string? DepartureDay { get; set; }
    public string? DepartureTime { get; set; }
    public DateTime? Arrival { get; set; }
    public string? ArrivalDate { get; set; }
    public string? ArrivalDay { get; set; }
    public string? ArrivalTime { get; set; }
    /// <summary>
    /// NumberOfStops is text and TimeOfStop is an integer; nothing here derives either from
    /// FlightDetails.
    /// </summary>
    public string? NumberOfStops { get; set; }
    public int? TimeOfStop { get; set; }
    public string? Duration { get; set; }
    public int? DurationTotalMinutes { get; set; }
    public string? ClassType { get; set; }
    public string? ClassTypeName { get; set; }
    public string? Class { get; set; }
    public string? Status { get; set; }

    public List<FlightDetailDTOModel>? FlightDetails { get; set; }
}
