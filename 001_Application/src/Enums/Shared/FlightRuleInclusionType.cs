/*
 * Included is 1 and Excluded is 2, so zero names neither.
 */
namespace Application.Enums.Shared;

public enum FlightRuleInclusionType
{
    Included = 1,
    Excluded = 2,
}
