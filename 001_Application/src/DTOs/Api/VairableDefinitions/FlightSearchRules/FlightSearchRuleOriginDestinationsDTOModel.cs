/*
 * One origin and destination scope of a search rule by country or city ids, with an integer
 * priority level; it has no airport fields.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchRules
{
    public class FlightSearchRuleOriginDestinationsDTOModel
    {
        public int FlightSearchRuleId { get; set; }
        public int? OriginCountryId { get; set; }
        public int? OriginCityId { get; set; }
        public int? DestinationCountryId { get; set; }
        public int? DestinationCityId { get; set; }
        public int PriorityLevel { get; set; }
    }
}
