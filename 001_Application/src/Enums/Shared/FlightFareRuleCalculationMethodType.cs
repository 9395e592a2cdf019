/*
 * Percent is 1 and Amount is 2, so zero names neither.
 */
namespace Application.Enums.Shared;

public enum FlightFareRuleCalculationMethodType
{
    Percent = 1,
    Amount = 2,
}
