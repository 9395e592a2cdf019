/*
 * Describes one refund rule: operation and applicability types, its change cost, and whether it
 * applies perPassenger.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechRefundDTOModel
{
    public string? ruleOperationType { get; set; }

    public string? applicabilityType { get; set; }

    public AirviaTechChangeCostDTOModel? changeCost { get; set; }

    public bool perPassenger { get; set; }
}
