/*
 * Holds a search reply's error code, description and details, all as nullable strings.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIErrorDTOModel
    {
        public string? Error_Code { get; set; }
        public string? Description { get; set; }
        public string? Details { get; set; }
    }
}
