/*
 * Country data: name, two- and three-letter codes and numeric code as strings; only IsdCode is
 * nullable.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve
{
    public class PaximumNationalityDTOModel
    {
        public string Name { get; set; }
        public string TwoLetterCode { get; set; }
        public string ThreeLetterCode { get; set; }
        public string NumericCode { get; set; }
        public string? IsdCode { get; set; }
    }
}
