/*
 * Mobile number split into country code, area code and phone number.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourMobileDTOModel
    {
        public string PhoneNumber { get; set; }
        public string CountryCode { get; set; }
        public string AreaCode { get; set; }
    }
}
