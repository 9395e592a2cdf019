/*
 * A join row that links one flight fare rule to one client, held in the rule's
 * FlightFareRuleClients set.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class FlightFareRuleClientsModel : IdentifierModel, IEntity
{
    public int FlightFareRuleId { get; set; }
    public virtual FlightFareRulesModel FlightFareRule { get; set; }

    public int ClientId { get; set; }
    public virtual ClientsModel Client { get; set; }
}
