/*
 * Wraps the Airtour search result: Success and HasMoreResult flags, the priced itineraries, and an
 * optional Version and Message that stay null when absent.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourFlightSearchResponseDTOModel
{
    public bool HasMoreResult { get; set; }

    public bool Success { get; set; }

    public AirtourPricedItinerariesDTOModel PricedItineraries { get; set; }

    public int? Version { get; set; }

    public string? Message { get; set; }
}
