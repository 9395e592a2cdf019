/*
 * Records departure and arrival times, terminals and aircraft against originalSegmentId; the two
 * DateTime members are non-nullable, so they stay at DateTime.MinValue if unset.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechScheduleChangeDTOModel
{
    public string? originalSegmentId { get; set; }

    public DateTime departureDateTime { get; set; }

    public string? departureTerminal { get; set; }

    public DateTime arrivalDateTime { get; set; }

    public string? arrivalTerminal { get; set; }

    public string? aircraft { get; set; }
}
