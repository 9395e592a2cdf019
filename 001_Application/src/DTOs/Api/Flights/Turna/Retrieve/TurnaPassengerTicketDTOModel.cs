/*
 * Links a product to a ticket, with an integer WhellChairAssistance code.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaPassengerTicketDTOModel
    {
        public int ProductId { get; set; }
        public int TicketId { get; set; }
        public int WhellChairAssistance { get; set; }
    }
}
