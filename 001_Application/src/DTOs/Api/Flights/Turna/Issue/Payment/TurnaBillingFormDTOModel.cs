/*
 * Holds the billing details sent in a payment request: the billing name, the address parts, the
 * tax number and office, and a company flag. IsCompany is a plain bool, so an unset value reads as
 * false, unlike the nullable IfCompany on the billing information.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaBillingFormDTOModel
    {
        public string? BillingName { get; set; }
        public string? CountryCode { get; set; }
        public string? CountryName { get; set; }
        public string? City { get; set; }
        public string? District { get; set; }
        public string? ZipCode { get; set; }
        public string? AddressDetail { get; set; }
        public string? TaxNo { get; set; }
        public string? TaxOffice { get; set; }
        public bool IsCompany { get; set; }
    }
}
