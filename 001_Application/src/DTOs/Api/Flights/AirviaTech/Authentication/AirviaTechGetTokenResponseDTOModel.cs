/*
 * Models the AirviaTech token reply: transaction metadata, a success flag with messages, and the
 * access and refresh tokens with local and UTC expiry times. AuthenticationMessageDTOModel,
 * declared alongside, gives each message a type, a numeric code and text, and currencyCode is left
 * as an untyped object.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;

namespace Application.DTOs.Api.Flights.AirviaTech.Authentication;
public class AirviaTechGetTokenResponseDTOModel
{
    public string transactionId { get; set; }

    public DateTime requestDate { get; set; }

    public object currencyCode { get; set; }

    public string languageCode { get; set; }

    public bool success { get; set; }

    public List<AuthenticationMessageDTOModel> messages { get; set; }

    public int executionTime { get; set; }

    public string accessToken { get; set; }

    public string refreshToken { get; set; }

    public DateTime expiresAt { get; set; }

    public DateTime expiresAtUtc { get; set; }
}

public class AuthenticationMessageDTOModel
{
    public string type { get; set; }

    public int code { get; set; }

    public string text { get; set; }
}
