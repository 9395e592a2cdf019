/*
 * Holds origin and destination each at three levels (airport, city and country) as nullable int
 * ids, plus a string location id for each side and an int Inx.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class ProcessedFlightRuleOriginDestinationsDTOModel
    {
        public int? OriginAirportId { get; set; }
        public int? OriginCityId { get; set; }
        public int? OriginCountryId { get; set; }
        public int? DestinationAirportId { get; set; }
        public int? DestinationCityId { get; set; }
        public int? DestinationCountryId { get; set; }
        public string OriginLocationId { get; set; }
        public string DestinationLocationId { get; set; }
        public int Inx { get; set; }
    }
}
