/*
 * States whether a custom seat applies and gives its seat class as an integer code.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaCustomSeatDTOModel
    {
        public bool IsCustomSeat { get; set; }
        public int SeatClass { get; set; }
    }
}
