/*
 * Ties a fare rule to one provider by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightFareRules
{
    public class FlightFareRuleProvidersDTOModel
    {
        public int ProviderId { get; set; }
    }
}
