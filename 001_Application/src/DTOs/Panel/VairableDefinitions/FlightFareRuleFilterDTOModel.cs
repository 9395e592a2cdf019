/*
 * Filter criteria for the flight fare rule list: fare rule type, title, provider, client, airline
 * and status.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class FlightFareRuleFilterDTOModel
    {
        public int FlightFareRuleTypeId { get; set; }
        public string Title { get; set; }
        public int ProviderId { get; set; }
        public int ClientId { get; set; }
        public int AirlineId { get; set; }
        public int Status { get; set; }
    }
}
