/*
 * Carries client credentials and an optional language code for requesting an AirviaTech access
 * token.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Authentication;
public class AirviaTechGetTokenRequestDTOModel
{
    public string? clientId { get; set; }

    public string? clientSecret { get; set; }

    public string? languageCode { get; set; }
}
