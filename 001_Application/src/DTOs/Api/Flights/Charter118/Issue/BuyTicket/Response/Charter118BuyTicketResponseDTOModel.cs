/*
 * Envelope for a buy-ticket reply: result flag, message, note, execution time and the purchase
 * status data.
 */
namespace Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Response
{
    public class Charter118BuyTicketResponseDTOModel
    {
        public bool Result { get; set; }
        public string? Message { get; set; }
        public Charter118BuyTicketResponse_DataDTOModel? Data { get; set; }
        public string? Note { get; set; }
        public string? ExecutionTime { get; set; }
    }
}
