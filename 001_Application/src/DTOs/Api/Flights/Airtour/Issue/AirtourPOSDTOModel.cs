/*
 * Credentials block holding a username and a password.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourPOSDTOModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
