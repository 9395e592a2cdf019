/*
 * A join row that links one flight fare rule to one airline, held in the rule's
 * FlightFareRuleAirlines set.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class FlightFareRuleAirlinesModel : IdentifierModel, IEntity
{
    public int FlightFareRuleId { get; set; }
    public virtual FlightFareRulesModel FlightFareRule { get; set; }

    public int AirlineId { get; set; }
    public virtual AirlinesModel Airline { get; set; }
}
