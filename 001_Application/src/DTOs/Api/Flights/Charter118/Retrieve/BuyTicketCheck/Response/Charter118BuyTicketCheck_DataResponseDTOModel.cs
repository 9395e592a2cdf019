/*
 * Holds the checked ticket's data: status and error fields, server time, ticket info, the go
 * flight, passengers, rules, invoice details, cash and credit payments, coupon status, refund
 * data, price list and refund requests.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118BuyTicketCheck_DataResponseDTOModel
    {
        public string? status { get; set; }
        public string? msg { get; set; }
        public string? errMsg { get; set; }
        public int errNum { get; set; }
        public int error_code { get; set; }
        public string? error_msg { get; set; }
        /// <summary>
        /// serverTime and currentTime are both longs, and this type sets no unit for either.
        /// </summary>
        public long serverTime { get; set; }
        public Charter118RetrieveTicketInfoDTOModel? ticket { get; set; }
        public Charter118RetrieveFlightsInfoDTOModel? flights { get; set; }
        public List<Charter118RetrievePassengerInfoDTOModel>? passengers { get; set; }
        public string? rules { get; set; }
        public Charter118RetrieveFactorDetailsDTOModel? factor { get; set; }
        public double cashPay { get; set; }
        public double creditPay { get; set; }
        public int hasFifty { get; set; }
        public string? couponStatus { get; set; }
        public string? refundRateData { get; set; }
        public string? priceList { get; set; }
        /// <summary>
        /// refundRequests is an untyped object list.
        /// </summary>
        public List<object>? refundRequests { get; set; }
        public long currentTime { get; set; }
    }
}
