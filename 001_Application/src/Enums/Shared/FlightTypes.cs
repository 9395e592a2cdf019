/*
 * All is 3, which equals Scheduled 1 OR Charter 2 bitwise; no Flags attribute is declared.
 */
namespace Application.Enums.Shared
{
    public enum FlightTypes
    {
        Scheduled = 1,
        Charter = 2,

        All = 3
    }
}
