/*
 * Authentication result: a success flag and status enum, an error code and message, plus a token,
 * token type and optional expiry time.
 */
namespace Application.DTOs.Api.Flights.System.Authentication;

public class AuthenticationResponseDTOModel
{
    public bool Successful { get; set; }
    public AuthenticationStatusEnum Status { get; set; }
    public string ErrorCode { get; set; }
    public string ErrorMessage { get; set; }
    public string Token { get; set; }
    public string TokenType { get; set; }
    public DateTime? ExpiresAt { get; set; }
}
