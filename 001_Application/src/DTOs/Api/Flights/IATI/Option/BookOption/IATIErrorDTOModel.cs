/*
 * The error block for BookOption: code, description and details, all as strings.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIErrorDTOModel
    {
        public string Error_Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
    }
}
