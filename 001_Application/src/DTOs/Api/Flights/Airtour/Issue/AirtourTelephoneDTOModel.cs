/*
 * Phone number split into country access code, area or city code, and phone number.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourTelephoneDTOModel
    {
        public string AreaCityCode { get; set; }
        public string CountryAccessCode { get; set; }
        public string PhoneNumber { get; set; }
    }
}
