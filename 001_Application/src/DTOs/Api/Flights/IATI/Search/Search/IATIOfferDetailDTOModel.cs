/*
 * Holds the name and description lines of a fare's default offer.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIOfferDetailDTOModel
    {
        public string? Name { get; set; }
        public List<string>? Descriptions { get; set; }
    }
}
