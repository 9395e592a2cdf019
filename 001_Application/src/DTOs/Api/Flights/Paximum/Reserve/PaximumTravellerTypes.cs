/*
 * Traveller types start at 1, so a default value of 0 names no member.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public enum PaximumTravellerTypes
    {
        Adult = 1,
        Child = 2,
        Infant = 3
    }
}
