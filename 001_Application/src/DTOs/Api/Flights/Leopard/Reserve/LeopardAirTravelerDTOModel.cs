/*
 * Describes one traveler of a reservation: birth date as a string, int gender and passenger type
 * codes, name and passport objects that start empty, and national id and nationality.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardAirTravelerDTOModel
    {
        public string? DateOfBirth { get; set; }
        public int Gender { get; set; }
        public int PassengerType { get; set; }
        public LeopardPassengerNameDTOModel? PassengerName { get; set; } = new();
        public LeopardPassportDTOModel? Passport { get; set; } = new();
        public string? NationalId { get; set; }
        public string? Nationality { get; set; }
    }
}
