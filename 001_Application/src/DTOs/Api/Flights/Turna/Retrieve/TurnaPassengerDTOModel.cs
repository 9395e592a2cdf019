
/*
 * One basket passenger: ids tying it to a basket and a sequence position, integer type and gender
 * codes, personal and contact details, and the packages chosen for the outbound and return
 * flights.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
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
        /// Dates are kept as strings, so this model does no date parsing or validation.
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
