/*
 * A join row that links one flight fare rule to one provider, collected on the rule as
 * FlightFareRuleProviders.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class FlightFareRuleProvidersModel : IdentifierModel, IEntity
{
    public int FlightFareRuleId { get; set; }
    public virtual FlightFareRulesModel FlightFareRule { get; set; }

    public int ProviderId { get; set; }
    public virtual ProvidersModel Provider { get; set; }
}
