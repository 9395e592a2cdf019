/*
 * Flags whether a custom seat applies and carries its seat class as an int.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaCustomSeatDTOModel
    {
        public bool IsCustomSeat { get; set; }
        public int SeatClass { get; set; }
    }
}
