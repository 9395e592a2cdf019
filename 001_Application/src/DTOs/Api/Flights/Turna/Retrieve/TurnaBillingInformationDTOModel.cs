/*
 * Billing details attached to a basket; every field is nullable, so a value absent from the
 * payload stays null instead of defaulting to zero, false or empty.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaBillingInformationDTOModel
    {
        public int? Id { get; set; }
        public int? BasketId { get; set; }
        public string? BillingName { get; set; }
        public string? CountryCode { get; set; }
        public string? CountryName { get; set; }
        public string? City { get; set; }
        public string? District { get; set; }
        public string? ZipCode { get; set; }
        public string? AddressDetail { get; set; }
        public string? TaxNo { get; set; }
        public string? TaxOffice { get; set; }
        /// <summary>
        /// Nullable, so a missing flag is distinct from false and readers must handle null.
        /// </summary>
        public bool? IfCompany { get; set; }
    }
}
