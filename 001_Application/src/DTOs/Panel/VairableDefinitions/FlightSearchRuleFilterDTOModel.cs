/*
 * Filter criteria for flight search rules; unlike the airport filter, origins and destinations
 * arrive as single strings, not lists.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class FlightSearchRuleFilterDTOModel
    {
        public string Title { get; set; }
        public int ProviderId { get; set; }
        public int ClientId { get; set; }
        public int FlightRuleInclusionTypeId { get; set; }
        public int Status { get; set; }
        public string OriginLocations { get; set; }
        public string DestinationLocations { get; set; }
    }
}
