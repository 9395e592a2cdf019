/*
 * The error block for CancelBook: code, description and details, all as strings.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.CancelBook
{
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
}
