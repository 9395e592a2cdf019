/*
 * Describes one traveller in the Leopard retrieve shape: integer-coded gender and passenger type,
 * passport data and a nested name object.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardCustomerDTOModel
    {
        /// <summary>
        /// male = 0, female = 1
        /// </summary>
        public int Gender { get; set; }
        /// <summary>
        /// Adult = 1, Child = 2, Infant = 3
        /// </summary>
        public int PassengerType { get; set; }
        public string? PassportNumber { get; set; }
        public string Nationality { get; set; }
        /// <summary>
        /// Nullable, so a missing date stays null instead of defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }
        public DateTime? PassportExpireDate { get; set; }
        public string PassportIssueCountry { get; set; }
        public LeopardPassengerNameDTOModel PaxName { get; set; }
    }
}
