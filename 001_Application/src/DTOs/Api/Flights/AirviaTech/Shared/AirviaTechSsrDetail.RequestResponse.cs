namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

/// <summary>
/// Records one SSR on a segment with its status, code, free text and carrier.
/// </summary>
public class AirviaTechSsrDetailDTOModel
{
    public string? segmentId { get; set; }

    public string? status { get; set; }

    public string? code { get; set; }

    public string? freeText { get; set; }

    public string? carrier { get; set; }
}
