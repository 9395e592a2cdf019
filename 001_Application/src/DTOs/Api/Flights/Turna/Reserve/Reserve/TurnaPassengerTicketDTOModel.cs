/*
 * Links a passenger to one ticket of one product by id, with the WhellChairAssistance value held
 * as an int.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaPassengerTicketDTOModel
    {
        public int ProductId { get; set; }
        public int TicketId { get; set; }
        public int WhellChairAssistance { get; set; }
    }
}
