/*
 * Identifies a booking by its code, optionally paired with a last name.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaBookingCodeDTOModel
    {
        public string Code { get; set; } = null!;
        public string? LastName { get; set; }
    }
}
