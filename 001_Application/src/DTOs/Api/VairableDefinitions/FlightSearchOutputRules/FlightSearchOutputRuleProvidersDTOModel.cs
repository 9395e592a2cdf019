/*
 * Ties a search output rule to one provider by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules
{
    public class FlightSearchOutputRuleProvidersDTOModel
    {
        public int ProviderId { get; set; }
    }
}
