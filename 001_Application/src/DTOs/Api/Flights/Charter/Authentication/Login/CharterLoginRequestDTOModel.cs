/*
 * Holds the agency code, username and password sent to log in to the charter service.
 */
namespace Application.DTOs.Api.Flights.Charter.Authentication.Login
{
    public class CharterLoginRequestDTOModel
    {
        public string? AgencyCode { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }
    }
}
