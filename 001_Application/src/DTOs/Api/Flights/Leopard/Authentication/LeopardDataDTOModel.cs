/*
 * Holds the JWToken string returned inside a token reply.
 */
namespace Application.DTOs.Api.Flights.Leopard.Authentication
{
    public class LeopardDataDTOModel
    {
        public string? JWToken { get; set; }
    }
}
