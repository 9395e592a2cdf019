/*
 * A join row that links one flight search rule to one client. It does not implement IEntity.
 */
using Domain.Models.Base;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchRuleClientsModel : IdentifierModel
{
    public int ClientId { get; set; }
    public virtual ClientsModel Client { get; set; }

    public int FlightSearchRuleId { get; set; }
    public virtual FlightSearchRulesModel FlightSearchRule { get; set; }
}
