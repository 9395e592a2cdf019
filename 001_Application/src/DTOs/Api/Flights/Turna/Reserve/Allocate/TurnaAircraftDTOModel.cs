/*
 * Carries an aircraft's name, body type and seat-width bounds as plain settable properties, with
 * no logic.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaAircraftDTOModel
    {
        public int MinSeatWidth { get; set; }
        public int MaxSeatWidth { get; set; }
        public string Name { get; set; }
        public string BodyType { get; set; }
    }
}
