/*
 * Holds contact phone, mobile and email, plus the list of air travelers, which starts null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
{
    public class LeopardTravelerInfoDTOModel
    {
        public string? PhoneNumber { get; set; }
        public string? Mobile { get; set; }
        public string? Email { get; set; }
        public List<LeopardAirTravelerDTOModel>? AirTravelers { get; set; }
    }
}
