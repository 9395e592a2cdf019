/*
 * Describes one passenger on a basket: an ordering number, integer type and gender codes, the
 * name, contact and travel document details, a contact flag, and the Payment package details
 * chosen for the outbound and return flights.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaPassengerDTOModel
    {
        public int Id { get; set; }
        public int SequenceNo { get; set; }
        public int BasketId { get; set; }
        public int Type { get; set; }
        public int Gender { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        /// <summary>
        /// Birth and passport dates are kept as strings, so nothing here parses or checks their
        /// format.
        /// </summary>
        public string? BirthDate { get; set; }
        public string? PassportNo { get; set; }
        public string? PassportValidDate { get; set; }
        public string? Nationality { get; set; }
        public string? MobilePhoneNumber { get; set; }
        public string? Email { get; set; }
        public bool IsContact { get; set; }
        public string? IdentityNo { get; set; }
        public TurnaPackageDetailDTOModel? SelectedFlightPackage { get; set; }
        public TurnaPackageDetailDTOModel? SelectedReturnFlightPackage { get; set; }
    }
}
