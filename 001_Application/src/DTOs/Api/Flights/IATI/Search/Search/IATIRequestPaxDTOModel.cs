/*
 * Holds one passenger type and its count in a search request.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIRequestPaxDTOModel
    {
        public string? Type { get; set; }
        public int Count { get; set; }
    }
}
