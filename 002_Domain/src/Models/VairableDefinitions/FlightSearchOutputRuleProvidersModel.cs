/*
 * A join row that links one flight search output rule to one provider. It does not implement
 * IEntity.
 */
using Domain.Models.Base;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchOutputRuleProvidersModel : IdentifierModel
{
    public int ProviderId { get; set; }
    public virtual ProvidersModel Provider { get; set; }

    public int FlightSearchOutputRuleId { get; set; }
    public virtual FlightSearchOutputRulesModel FlightSearchOutputRule { get; set; }
}
