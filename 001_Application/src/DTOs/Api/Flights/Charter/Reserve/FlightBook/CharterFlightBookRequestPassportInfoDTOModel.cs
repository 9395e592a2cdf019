/*
 * Holds a passenger's passport number, expiry date and issuing country, all as nullable strings.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookRequestPassportInfoDTOModel
    {
        public string? Number { get; set; }
        public string? ExpiryDate { get; set; }
        public string? IssueCountry { get; set; }
    }
}
