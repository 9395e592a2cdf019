/*
 * Holds reservation result data: status and error fields, token and voucherID, rebook flag,
 * balances, tax increase, ticket summary, invoice, rules, forceInput, services and current time.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response
{
    public class Charter118ReservationResponse_DataDTOModel
    {
        public string? status { get; set; }
        public string? msg { get; set; }
        public string? errMsg { get; set; }
        public int errNum { get; set; }
        public int error_code { get; set; }
        public string? error_msg { get; set; }
        public string? token { get; set; }
        /// <summary>
        /// voucherID is an int here, while the buy-ticket and check requests declare voucherID as a
        /// string, so passing it on needs a conversion.
        /// </summary>
        public int voucherID { get; set; }
        public List<object>? goBalance { get; set; }
        public bool isReBook { get; set; }
        public List<object>? returnBalance { get; set; }
        public double increaseTaxAmount { get; set; }
        public Charter118TicketDTOModel? ticket { get; set; }
        public Charter118FactorDTOModel? factor { get; set; }
        public string? rules { get; set; }
        public Charter118ForceInputDTOModel? forceInput { get; set; }
        public List<object>? services { get; set; }
        public long currentTime { get; set; }
        
    }
}
