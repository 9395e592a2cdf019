/*
 * Contact data for a Paximum retrieve result. Every property is nullable, including the nested
 * phone, country and city objects, so callers must null-check each level.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve
{
    public class PaximumAddressDTOModel
    {
        public PaximumContactPhoneDTOModel? ContactPhone { get; set; }
        public string? Email { get; set; }
        public string? Address { get; set; }
        public string? ZipCode { get; set; }
        public PaximumCountryDTOMdel? Country { get; set; }
        public PaximumCityDTOMdel? City { get; set; }
    }
}
