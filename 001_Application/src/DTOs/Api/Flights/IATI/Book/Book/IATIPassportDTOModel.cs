/*
 * A passport entry with End_Date kept as a string that is not parsed here.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIPassportDTOModel
    {
        public string Citizenship_Country { get; set; }
        public string End_Date { get; set; }
        public string No { get; set; }
    }
}
