/*
 * A phone number split into area code, country code and number, all strings.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIPhoneDTOModel
    {
        public string Area_Code { get; set; }
        public string Country_Code { get; set; }
        public string Phone_Number { get; set; }
    }
}
