/*
 * Exchange rule: operation and applicability types, its change cost, and whether that cost applies
 * per passenger.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechExchangeDTOModel
{
    public string ruleOperationType { get; set; }
    public string applicabilityType { get; set; }
    public AirviaTechChangeCostDTOModel changeCost { get; set; }
    public bool perPassenger { get; set; }
}
