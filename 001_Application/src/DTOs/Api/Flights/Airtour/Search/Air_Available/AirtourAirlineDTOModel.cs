/*
 * Wraps a single airline Code string, used for both the operating and the marketing carrier of a
 * segment.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourAirlineDTOModel
{
    public string Code { get; set; }
}
