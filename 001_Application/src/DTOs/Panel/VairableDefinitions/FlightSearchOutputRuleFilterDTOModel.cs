/*
 * Filter criteria for the flight search output rule list: title plus provider, airline, client,
 * flight type, status and inclusion type ids.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class FlightSearchOutputRuleFilterDTOModel
    {
        public string Title { get; set; }
        public int ProviderId { get; set; }
        public int AirlineId { get; set; }
        public int ClientId { get; set; }
        public int FlightTypeId { get; set; }
        public int Status { get; set; }
        public int FlightRuleInclusionTypeId { get; set; }
    }
}
