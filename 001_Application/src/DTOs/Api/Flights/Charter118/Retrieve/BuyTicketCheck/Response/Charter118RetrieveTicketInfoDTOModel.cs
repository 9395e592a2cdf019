/*
 * Holds the checked ticket's header: an int status with statusmsg, message and error fields, lock
 * time, contact details, reserve references, follow number, token, noTkt, vcType, and flags for
 * external flight, check-in and rebook.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveTicketInfoDTOModel
    {
        public int status { get; set; }
        public string? statusmsg { get; set; }
        public string? msg { get; set; }
        public string? errMsg { get; set; }
        public int errNum { get; set; }
        public int error_code { get; set; }
        public string? error_msg { get; set; }
        public string? lockTime { get; set; }
        public string? mobile { get; set; }
        public string? address { get; set; }
        public string? email { get; set; }
        public string? reserve { get; set; }
        public string? bReserve { get; set; }
        public int isFlightExternal { get; set; }
        /// <summary>
        /// isCharter is a string here, while the other flight types hold isCharter or is_charter as
        /// ints.
        /// </summary>
        public string? isCharter { get; set; }
        public string? followNumber { get; set; }
        public string? token { get; set; }
        public int noTkt { get; set; }
        public string? vcType { get; set; }
        public bool OnlineCheckIn { get; set; }
        public bool isReBook { get; set; }
    }  
}
