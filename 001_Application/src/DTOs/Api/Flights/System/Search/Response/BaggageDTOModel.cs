using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Response;

/// <summary>
/// Every field is a string, so piece counts and weights must be parsed before any arithmetic.
/// </summary>
public class BaggageDTOModel
{
    public string? Id { get; set; }
    public string? From { get; set; }
    public string? To { get; set; }
    public string? FlightNo { get; set; }
    public string? PassengerType { get; set; }
    public string? BaggageType { get; set; }
    public string? BaggagePiece { get; set; }
    public string? BaggageWeight { get; set; }
    public string? BaggageWeightMeasureUnit { get; set; }

    /*
     * Not:
     * Check-In Baggage ve Hand Baggage arasındaki fark; Hand Baggage bilgisi sadece havayolunda verilen malum kilogramu aşan texhizat ise ücretli olur,
     * Check-In Baggage galraLio baggage ile hesaplanan kilogram limitini geçerse Check-in Baggage ile ücretleri hesaplanır.
     */

    [JsonIgnore]
    public bool? IsCalculated { get; set; } //GalraLio ile hesaplanıp - hesaplanmayış bilgisi
}
