/*
 * LTR is 1 and RTL is 2, so zero names no direction.
 */
namespace Application.Enums.Panel;

public enum LanguageDirection
{
    LTR = 1,
    RTL = 2
}
