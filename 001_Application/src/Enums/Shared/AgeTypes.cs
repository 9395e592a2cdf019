/*
 * ADL is 1, CHD is 2 and INF is 3, so zero names no member.
 */
namespace Application.Enums.Shared;

public enum AgeTypes
{
    ADL = 1,
    CHD = 2,
    INF = 3
}
