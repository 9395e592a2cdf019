/*
 * The result block of an IATI token response, which holds only the token string.
 */
namespace Application.DTOs.Api.Flights.IATI.Authentication
{
    public class IATIResultDTOModel
    {
        public string Token { get; set; }
    }
}
