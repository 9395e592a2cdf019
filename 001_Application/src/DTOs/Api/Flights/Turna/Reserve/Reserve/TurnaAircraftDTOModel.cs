/*
 * Same aircraft shape as the Allocate namespace's model: name, body type and seat-width bounds.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaAircraftDTOModel
    {
        public int MinSeatWidth { get; set; }
        public int MaxSeatWidth { get; set; }
        public string Name { get; set; }
        public string BodyType { get; set; }
    }
}
