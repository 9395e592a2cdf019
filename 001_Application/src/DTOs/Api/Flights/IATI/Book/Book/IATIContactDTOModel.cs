/*
 * The booking contact: an email string plus a structured phone.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIContactDTOModel
    {
        public string Email { get; set; }
        public IATIPhoneDTOModel Phone { get; set; }
    }
}
