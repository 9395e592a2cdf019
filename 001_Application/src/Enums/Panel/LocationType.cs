/*
 * Location kinds are numbered 1 to 3, so zero matches no member.
 */
namespace Application.Enums.Panel;

public enum LocationType
{
    Country = 1,

    City = 2,

    Airport = 3
}
