/*
 * Summarises the reserved flight: dates and times, flight number, class, airline, type, route
 * cities and codes, lock time, prices, a charter flag and six soto counters.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response
{
    public class Charter118TicketDTOModel
    {
        public string? f_date { get; set; }
        public string? dayName { get; set; }
        public string? f_dateEn { get; set; }
        public string? time { get; set; }
        public string? d_time { get; set; }
        public string? f_number { get; set; }
        public string? fClass { get; set; }
        public string? airline { get; set; }
        public string? flight_type { get; set; }
        /// <summary>
        /// stops is an untyped object list.
        /// </summary>
        public List<object>? stops { get; set; }
        public string? iata_airline { get; set; }
        public int bflight_id { get; set; }
        public string? type { get; set; }
        public string? src_city { get; set; }
        public string? des_city { get; set; }
        public string? decCityID { get; set; }
        public string? lock_time { get; set; }
        /// <summary>
        /// nprice and bnprice are doubles, unlike the long fare values in search results.
        /// </summary>
        public double nprice { get; set; }
        public double bnprice { get; set; }
        public string? srcISO3 { get; set; }
        public string? desISO3 { get; set; }
        public int isCharter { get; set; }
        /// <summary>
        /// The six soto counters, Adult, Child and Infant, each with and without B, are independent
        /// ints.
        /// </summary>
        public int sotoAdult { get; set; }
        public int sotoChild { get; set; }
        public int sotoInfant { get; set; }
        public int sotoBAdult { get; set; }
        public int sotoBChild { get; set; }
        public int sotoBInfant { get; set; }
    }
}
