/*
 * Carries a username and password string pair for authentication.
 */
namespace Application.DTOs.Api.Flights.System.Authentication;

public class AuthenticationRequestDTOModel
{
    public string Username { get; set; }
    public string Password { get; set; }
}
