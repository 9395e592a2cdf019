/*
 * Login body carrying a token, its expiry and a token id, each nullable.
 */
namespace Application.DTOs.Api.Flights.Paximum.Authentication
{
    public class PaximumBodyDTOModel
    {
        public string? Token { get; set; }
        public DateTime? ExpiresOn { get; set; }
        public int? TokenId { get; set; }
    }

}
