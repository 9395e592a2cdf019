/*
 * One origin and destination scope of a search output rule, with each side given by nullable
 * airport, country or city ids; no rule id is carried here.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules
{
    public class FlightSearchOutputRuleOriginDestinationsDTOModel
    {        
        public int? OriginAirportId { get; set; }
        public int? OriginCountryId { get; set; }
        public int? OriginCityId { get; set; }
        public int? DestinationAirportId { get; set; }
        public int? DestinationCountryId { get; set; }
        public int? DestinationCityId { get; set; }
    }
}
