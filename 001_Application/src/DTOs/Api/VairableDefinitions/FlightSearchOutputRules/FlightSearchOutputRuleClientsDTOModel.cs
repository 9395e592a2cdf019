/*
 * Ties a search output rule to one client by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules
{
    public class FlightSearchOutputRuleClientsDTOModel
    {
        public int ClientId { get; set; }
    }
}
