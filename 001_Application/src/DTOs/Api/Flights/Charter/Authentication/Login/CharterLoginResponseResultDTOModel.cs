/*
 * Holds the seller name, access token and token expiry time returned by a charter login.
 */
namespace Application.DTOs.Api.Flights.Charter.Authentication.Login
{
    public class CharterLoginResponseResultDTOModel
    {
        public string? SellerName { get; set; }
        public string? AccessToken { get; set; }
        public DateTime ExpiresAt { get; set; }
    }
}
