/*
 * Holds one booking passenger: type, gender, names, birth date, nationality, national ID and
 * optional passport details.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookRequestPassengerDTOModel
    {
        public string? PassengerType { get; set; }
        public string? Gender { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        /// <summary>
        /// Kept as a string, so this type applies no date format or parsing.
        /// </summary>
        public string? DateOfBirth { get; set; }
        public string? Nationality { get; set; }
        public string? NationalID { get; set; }

        public CharterFlightBookRequestPassportInfoDTOModel? PassportInfo { get; set; }
    }
}
