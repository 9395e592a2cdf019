/*
 * Carries the issued token, its type and its UTC expiry time.
 */
namespace Application.DTOs.Api.Flights.Charter118.Authentication.Response
{
    public class Charter118Login_DataResponseDTOModel
    {
        public string? Token { get; set; }
        public string? TokenType { get; set; }
        public DateTime ExpiresUtc { get; set; }
    }
}
