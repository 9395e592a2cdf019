/*
 * Holds a flight's Packaged flag, which starts false, and its package key.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIPackageInfoDTOModel
    {
        public bool Packaged { get; set; }
        public string? Package_Key { get; set; }
    }
}
