/*
 * A join row that links one flight search output rule to one client. Unlike the airline join, it
 * does not implement IEntity.
 */
using Domain.Models.Base;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchOutputRuleClientsModel : IdentifierModel
{
    public int ClientId { get; set; }
    public virtual ClientsModel Client { get; set; }

    public int FlightSearchOutputRuleId { get; set; }
    public virtual FlightSearchOutputRulesModel FlightSearchOutputRule { get; set; }
}
