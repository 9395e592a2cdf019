/*
 * Holds the email and password credentials of a token request.
 */
namespace Application.DTOs.Api.Flights.Leopard.Authentication
{
    public class LeopardGetTokenRequestDTOModel
    {
        public string? Email { get; set; }
        public string? Password { get; set; }
    }
}
