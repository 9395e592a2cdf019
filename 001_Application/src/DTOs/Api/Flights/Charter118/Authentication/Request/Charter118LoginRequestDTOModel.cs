/*
 * Holds the two credential strings sent to log in to Charter118.
 */
namespace Application.DTOs.Api.Flights.Charter118.Authentication.Request
{
    public class Charter118LoginRequestDTOModel
    {
        public string userPass { get; set; }
        public string password { get; set; }
    }
}
