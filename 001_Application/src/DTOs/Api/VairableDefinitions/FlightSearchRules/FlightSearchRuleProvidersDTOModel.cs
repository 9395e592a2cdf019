/*
 * Ties a search rule to one provider by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchRules
{
    public class FlightSearchRuleProvidersDTOModel
    {
        public int ProviderId { get; set; }
    }
}
