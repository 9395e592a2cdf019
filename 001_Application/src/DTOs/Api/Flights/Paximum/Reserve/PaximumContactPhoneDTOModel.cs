/*
 * Phone number split into country code, area code and number, all strings.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumContactPhoneDTOModel
    {
        public string CountryCode { get; set; }
        public string AreaCode { get; set; }
        public string PhoneNumber { get; set; }
    }
}
