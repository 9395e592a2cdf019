/*
 * Holds a traveler's first, middle and last name and title, each a nullable string.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardPassengerNameDTOModel
    {
        public string? PassengerFirstName { get; set; }
        public string? PassengerMiddleName { get; set; }
        public string? PassengerLastName { get; set; }
        public string? PassengerTitle { get; set; }
    }
}
