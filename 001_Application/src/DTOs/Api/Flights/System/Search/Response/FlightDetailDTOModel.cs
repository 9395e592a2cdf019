/*
 * Search-result leg: one flight segment with its endpoints, carriers, class, baggage list and
 * status. Departure and arrival each appear as a nullable DateTime and as separate date, day and
 * time strings.
 */
namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightDetailDTOModel
{
    public int? Index { get; set; }
    public string? Id { get; set; }
    /// <summary>
    /// InternalId sits beside Id with nothing tying the two together, so each must be filled on its
    /// own.
    /// </summary>
    public string? InternalId { get; set; }

    public string? Origin { get; set; }
    public string? OriginAirportName { get; set; }
    public string? OriginCity { get; set; }

    public string? Destination { get; set; }
    public string? DestinationAirportName { get; set; }
    public string? DestinationCity { get; set; }

    public string? MarketingCarrier { get; set; }
    public string? OperatingCarrier { get; set; }

    public string? FlightNumber { get; set; }
    public string? Aircraft { get; set; }
    public string? Class { get; set; }
    public List<BaggageDTOModel>? Baggages { get; set; }

    public DateTime? DepartureDateTime { get; set; }
    public string? DepartureDate { get; set; }
    public string? DepartureDay { get; set; }
    public string? DepartureTime { get; set; }
    public string? DepartureTerminal { get; set; }

    public DateTime? ArrivalDateTime { get; set; }
    public string? ArrivalDate { get; set; }
    public string? ArrivalDay { get; set; }
    public string? ArrivalTime { get; set; }
    public string? ArrivalTerminal { get; set; }

    public string? Duration { get; set; }
    /// <summary>
    /// The Duration string and DurationTotalMinutes are separate fields; neither is computed from
    /// the other or from the two DateTime values.
    /// </summary>
    public int? DurationTotalMinutes { get; set; }

    public string? Status { get; set; }
}
