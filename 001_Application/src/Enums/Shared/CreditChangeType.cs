/*
 * Increase is 1 and Decrease is -1, so casting to int yields the sign.
 */
namespace Application.Enums.Shared;

public enum CreditChangeType
{
    Increase = 1,
    Decrease = -1
}
