/*
 * Carries an aircraft's name and body type with its minimum and maximum seat width as plain
 * settable values.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaAircraftDTOModel
    {
        public int MinSeatWidth { get; set; }
        public int MaxSeatWidth { get; set; }
        public string? Name { get; set; }
        public string? BodyType { get; set; }
    }
}
