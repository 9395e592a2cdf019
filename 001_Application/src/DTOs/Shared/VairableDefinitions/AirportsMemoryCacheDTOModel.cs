/*
 * Slim airport entry that links an airport to its city and country, giving codes and numeric ids
 * for all three, plus the city and airport names.
 */
namespace Application.DTOs.Shared.VairableDefinitions
{
    public class AirportsMemoryCacheDTOModel
    {
        public string CityCode { get; set; }
        public string AirportCode { get; set; }
        public string CountryCode { get; set; }
        public int CountryId { get; set; }
        public int CityId { get; set; }
        public int AirportId { get; set; }
        public string CityName { get; set; }
        public string AirportName { get; set; }
    }
}
