/*
 * Describes one offered flight: seller sign, reference number, price and discount, capacity and
 * type, with nested flight details, departure, arrival, per-passenger fares and baggage. The
 * search data groups lists of these under string keys.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118FlightsDtOModel
    {
        public string? sign_name { get; set; }
        public string? sign_id { get; set; }
        public int show_status { get; set; }
        public string? ref_number { get; set; }
        public string? subRPH { get; set; }
        public long price { get; set; }
        public string? discount { get; set; }
        public string? discount_percent { get; set; }
        public bool has_service { get; set; }
        public bool restrict_count_passenger { get; set; }
        public string? currency_code { get; set; }
        public int capacity { get; set; }
        public string? flight_type { get; set; }
        public string? description { get; set; }
        public Charter118FlightDetailsDTOModel? flight_details { get; set; }
        public Charter118DepartureDTOModel? departure { get; set; }
        public Charter118ArrivalDTOModel? arrival { get; set; }
        public Charter118PassengerFaresDTOModel? passenger_fare { get; set; }
        public Charter118BaggagesDTOModel? baggages { get; set; }
        public string? duration { get; set; }
        /// <summary>
        /// join and stops are untyped object lists, so their items must be cast or inspected before
        /// use.
        /// </summary>
        public List<object>? join { get; set; }
        public List<object>? stops { get; set; }
        /// <summary>
        /// Verbatim identifier for the keyword return, typed as plain object.
        /// </summary>
        public object @return { get; set; }
    }
}
