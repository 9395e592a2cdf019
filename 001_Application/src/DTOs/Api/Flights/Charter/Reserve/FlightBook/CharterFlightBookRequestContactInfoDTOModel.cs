/*
 * Holds the phone number and email attached to a charter booking request.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookRequestContactInfoDTOModel
    {
        public string? PhoneNumber { get; set; }
        public string? Email { get; set; }
    }
}
