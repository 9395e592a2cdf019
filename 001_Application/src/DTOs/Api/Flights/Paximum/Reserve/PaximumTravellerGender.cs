/*
 * Two gender values with explicit numbers: Male is 0 and Female is 1.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public enum PaximumTravellerGender
    {
        Male = 0,
        Female = 1
    }
}
