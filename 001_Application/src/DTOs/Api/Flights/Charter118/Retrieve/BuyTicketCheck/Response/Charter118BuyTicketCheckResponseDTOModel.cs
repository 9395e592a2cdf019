/*
 * Envelope for a buy-ticket check reply: result flag, message, note, execution time and the ticket
 * data.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118BuyTicketCheckResponseDTOModel
    {
        public bool Result { get; set; }
        public string? Message { get; set; }
        public Charter118BuyTicketCheck_DataResponseDTOModel? Data { get; set; }
        public string? Note { get; set; }
        public string? ExecutionTime { get; set; }
    }
}
