/*
 * One e-ticket number with an optional status code, refund flag and airline booking reference.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardETicketNumberDTOModel
    {
        public string ETicketNumber { get; set; }
        /// <summary>
        /// Issued = 1, Voided = 2, ExchangedOrRefunded = 3, Flown = 4, NoShow = 5, UnChecked = 6
        /// </summary>
        public int? ETicketStatus { get; set; }
        /// <summary>
        /// Null means not supplied, which is distinct from false.
        /// </summary>
        public bool? IsRefunded { get; set; }
        public string? AirlinePnr { get; set; }
    }
}
