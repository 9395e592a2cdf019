/*
 * Names the voucher and token sent to buy a reserved ticket.
 */
namespace Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Request
{
    public class Charter118BuyTicketRequestDTOModel
    {
        public string voucherID { get; set; }
        public string token { get; set; }
    }
}
