/*
 * Carries an aircraft's name and body type with its minimum and maximum seat width, used by the
 * segment detail in this namespace.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaAircraftDTOModel
    {
        public int MinSeatWidth { get; set; }
        public int MaxSeatWidth { get; set; }
        public string? Name { get; set; }
        public string? BodyType { get; set; }
    }
}
