/*
 * Holds one passenger's gender, names, birth date and passport details, as an element of the
 * ticket issue request's passenger list.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.Issue
{
    public class BiletInfoIssueRequestPassengersDTOModel
    {
        public string? Gender { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so unset ones hold DateTime.MinValue.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public string? PassportNumber { get; set; }
        public DateTime PassportExpiryDate { get; set; }
        public string? PlaceOfIssue { get; set; }
    }
}
