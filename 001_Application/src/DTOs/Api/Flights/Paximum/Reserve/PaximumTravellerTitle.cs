/*
 * Title values are not contiguous (0, 1, 3, 6); convert by these exact numbers, not by position.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public enum PaximumTravellerTitle
    {
        Mr = 0,
        Ms = 1,
        Miss = 3,
        Master = 6
    }
}
