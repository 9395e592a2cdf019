/*
 * Holds the purchase status and message, along with two sets of error message and error number
 * fields.
 */
namespace Application.DTOs.Api.Flights.Charter118.Issue.BuyTicket.Response
{
    public class Charter118BuyTicketResponse_DataDTOModel
    {
        public string? status { get; set; }
        public string? msg { get; set; }
        public string? errMsg { get; set; }
        public int errNum { get; set; }
        public int error_code { get; set; }
        public string? error_msg { get; set; }
    }
}
