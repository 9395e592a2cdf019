/*
 * Describes an aircraft by name and body type, with its seat width range held as integers.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaAircraftDTOModel
    {
        public int MinSeatWidth { get; set; }
        public int MaxSeatWidth { get; set; }
        public string Name { get; set; } = null!;
        public string BodyType { get; set; } = null!;
    }
}
