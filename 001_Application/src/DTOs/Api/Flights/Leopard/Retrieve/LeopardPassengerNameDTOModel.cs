/*
 * Splits a passenger name into first, optional middle, last and optional title parts.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardPassengerNameDTOModel
    {
        public string PassengerFirstName { get; set; }
        public string? PassengerMiddleName { get; set; }
        public string PassengerLastName { get; set; }
        public string? PassengerTitle { get; set; }
    }
}
