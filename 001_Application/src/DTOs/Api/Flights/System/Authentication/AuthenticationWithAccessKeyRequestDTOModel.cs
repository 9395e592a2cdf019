/*
 * Alternative authentication request carrying a single access key string.
 */
namespace Application.DTOs.Api.Flights.System.Authentication;

public class AuthenticationWithAccessKeyRequestDTOModel
{
    public string AccessKey { get; set; }
}
