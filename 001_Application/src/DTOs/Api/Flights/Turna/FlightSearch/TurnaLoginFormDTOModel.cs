/*
 * Login form data: an API key with country, currency and language codes.
 */
namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaLoginFormDTOModel
{
    public string ApiKey { get; set; }
    public string CountryCode { get; set; }
    public string CurrencyCode { get; set; }
    public string LanguageCode { get; set; }
}
