using Domain.Models.Base;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

/// <summary>
/// A join row that links one flight search rule to one provider. It does not implement IEntity.
/// </summary>
public class FlightSearchRuleProvidersModel : IdentifierModel
{
    public int ProviderId { get; set; }
    public virtual ProvidersModel Provider { get; set; }

    public int FlightSearchRuleId { get; set; }
    public virtual FlightSearchRulesModel FlightSearchRule { get; set; }
}
