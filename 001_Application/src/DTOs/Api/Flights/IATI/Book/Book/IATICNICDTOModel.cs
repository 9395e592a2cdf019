/*
 * Holds a single CNIC number as a string, for use inside identity info.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATICNICDTOModel
    {
        public string No { get; set; }
    }
}
