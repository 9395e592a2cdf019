/*
 * The cancel result: a Cancelled flag and a description string.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.CancelBook
{
    public class IATIResultDTOModel
    {
        public bool Cancelled { get; set; }
        public string Description { get; set; }
    }
}
