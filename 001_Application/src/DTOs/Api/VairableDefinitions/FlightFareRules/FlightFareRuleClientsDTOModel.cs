/*
 * Ties a fare rule to one client by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightFareRules
{
    public class FlightFareRuleClientsDTOModel
    {
        public int ClientId { get; set; }
    }
}
