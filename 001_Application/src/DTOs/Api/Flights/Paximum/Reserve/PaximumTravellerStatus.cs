/*
 * Has only SuccessReservation = 1, so a default value of 0 matches no member.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public enum PaximumTravellerStatus
    {
        SuccessReservation = 1
    }
}
