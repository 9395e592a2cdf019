/*
 * Marckup1, Marckup2 and Discount are 1 to 3, so zero names none.
 */
namespace Application.Enums.Shared;

public enum FlightFareRuleType
{
    Marckup1 = 1,
    Marckup2 = 2,
    Discount = 3
}
