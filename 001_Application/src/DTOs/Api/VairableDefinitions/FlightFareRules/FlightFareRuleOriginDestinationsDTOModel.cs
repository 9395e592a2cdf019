/*
 * One origin and destination scope of a fare rule; each side can be given as an airport, city or
 * country id, and all of them are nullable.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightFareRules
{
    public class FlightFareRuleOriginDestinationsDTOModel
    {
        public int FlightFareRuleId { get; set; }
        public int? OriginAirportId { get; set; }
        public int? OriginCityId { get; set; }
        public int? OriginCountryId { get; set; }
        public int? DestinationAirportId { get; set; }
        public int? DestinationCityId { get; set; }
        public int? DestinationCountryId { get; set; }
    }
}
