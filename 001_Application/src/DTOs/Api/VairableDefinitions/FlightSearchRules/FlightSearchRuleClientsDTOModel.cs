/*
 * Ties a search rule to one client by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchRules
{
    public class FlightSearchRuleClientsDTOModel
    {
        public int ClientId { get; set; }
    }
}
