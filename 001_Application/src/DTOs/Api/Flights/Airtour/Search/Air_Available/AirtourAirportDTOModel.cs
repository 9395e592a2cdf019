/*
 * Holds an airport LocationCode plus an optional Terminal that may be null.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourAirportDTOModel
{
    public string LocationCode { get; set; }

    public string? Terminal { get; set; }
}
