/*
 * Names the voucher and token sent to check a bought ticket.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Request
{
    public class Charter118BuyTicketCheckRequestDTOModel
    {
        public string voucherID { get; set; }
        public string token { get; set; }
    }
}
