/*
 * Flags a package's custom seat and gives its integer seat class.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaCustomSeatDTOModel
    {
        public bool IsCustomSeat { get; set; }
        public int SeatClass { get; set; }
    }
}
