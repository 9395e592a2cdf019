/*
 * String kinds are numbered 1 to 7, so zero names no member.
 */
namespace Application.Enums.Shared;

public enum RandomStringType
{
    All = 1,
    Digits = 2,
    Letters = 3,
    CapitalLetters = 4,
    SmallLetters = 5,
    CapitalLettersAndDigits = 6,
    SmallLettersAndDigits = 7
}
