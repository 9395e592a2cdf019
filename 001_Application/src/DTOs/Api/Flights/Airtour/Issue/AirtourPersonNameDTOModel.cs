/*
 * A person's name parts and title, plus separate PersianGivenName and PersianSurname fields.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourPersonNameDTOModel
    {
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string NameTitle { get; set; }
        public string PersianGivenName { get; set; }
        public string PersianSurname { get; set; }
    }
}
