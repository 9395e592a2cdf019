/*
 * Links a product and a ticket by integer ids and adds a wheelchair assistance value as an int.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaPassengerTicketDTOModel
    {
        public int ProductId { get; set; }
        public int TicketId { get; set; }
        public int WhellChairAssistance { get; set; }
    }
}
