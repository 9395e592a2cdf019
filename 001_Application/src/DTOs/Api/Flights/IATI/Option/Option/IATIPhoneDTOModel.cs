/*
 * A phone number for options, split into area code, country code and number.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIPhoneDTOModel
    {
        public string Area_Code { get; set; }
        public string Country_Code { get; set; }
        public string Phone_Number { get; set; }
    }
}
