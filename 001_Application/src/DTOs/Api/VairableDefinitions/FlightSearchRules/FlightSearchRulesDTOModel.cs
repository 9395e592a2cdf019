/*
 * A search rule: an integer inclusion type id plus the origin and destination, client and provider
 * lists it applies to; unlike the output rules, it has no Id or airline list.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchRules
{
    public class FlightSearchRulesDTOModel
    {
        public int FlightRuleInclusionTypeId { get; set; }
        public List<FlightSearchRuleOriginDestinationsDTOModel> FlightSearchRuleOriginDestinations { get; set; } = null!;
        public List<FlightSearchRuleClientsDTOModel> FlightSearchRuleClients { get; set; } = null!;
        public List<FlightSearchRuleProvidersDTOModel> FlightSearchRuleProviders { get; set; } = null!;
    }
}
