/*
 * A join row that links one flight search output rule to one airline, collected on the rule as
 * FlightSearchOutputRuleAirlines.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchOutputRuleAirlinesModel : IdentifierModel, IEntity
{
    public int FlightSearchOutputRuleId { get; set; }
    public virtual FlightSearchOutputRulesModel FlightSearchOutputRule { get; set; }

    public int AirlineId { get; set; }
    public virtual AirlinesModel Airline { get; set; }
}
