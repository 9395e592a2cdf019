/*
 * A search output rule: integer flight type and inclusion type ids, plus airline, client, provider
 * and origin and destination lists that scope it. All four lists are non-nullable but start null,
 * so code that reads them must expect null when nothing was assigned.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules
{
    public class FlightSearchOutputRulesDTOModel
    {
        public int Id { get; set; }
        public int FlightTypeId { get; set; }
        public int FlightRuleInclusionTypeId { get; set; }
        public List<FlightSearchOutputRuleAirlinesDTOModel> FlightSearchOutputRuleAirlines { get; set; } = null!;
        public List<FlightSearchOutputRuleClientsDTOModel> FlightSearchOutputRuleClients { get; set; } = null!;
        public List<FlightSearchOutputRuleProvidersDTOModel> FlightSearchOutputRuleProviders { get; set; } = null!;
        public List<FlightSearchOutputRuleOriginDestinationsDTOModel> FlightSearchOutputRuleOriginDestinations { get; set; } = null!;
    }
}
