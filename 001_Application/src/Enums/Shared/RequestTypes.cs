/*
 * Reserve is 0, so an unset RequestTypes value reads as Reserve.
 */
namespace Application.Enums.Shared
{
    public enum RequestTypes
    {
        Reserve = 0,

        Issue = 1
    }
}
