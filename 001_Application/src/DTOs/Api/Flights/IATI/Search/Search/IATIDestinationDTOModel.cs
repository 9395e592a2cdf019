/*
 * Names one end of a search by its code; the City flag starts false.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIDestinationDTOModel
    {
        public bool City { get; set; }
        public string? Code { get; set; }
    }
}
