/*
 * Domestic is 1 and International is 2, so zero names neither.
 */
namespace Application.Enums.Shared
{
    public enum RouteType
    {
        Domestic = 1,

        International = 2
    }
}
