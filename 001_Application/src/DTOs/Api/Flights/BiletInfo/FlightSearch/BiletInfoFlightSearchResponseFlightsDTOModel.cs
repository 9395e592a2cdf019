/*
 * One flight row from search: IATA codes, date, times, duration, flight code, airline, aircraft,
 * class, seats and baggage as strings, plus a decimal price, currency and TicketID.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.FlightSearch;

public class BiletInfoFlightSearchResponseFlightsDTOModel
    {
        public string SrcIATA { get; set; }
        public string TrgIATA { get; set; }
        public string FlightDate { get; set; }
        public string FlightTimes { get; set; }
        public string Duration { get; set; }
        public string FlightCode { get; set; }
        public string AirFlag { get; set; }
        public string Airline { get; set; }
        public string Aircraft { get; set; }
        public string Class { get; set; }
        public string Seats { get; set; }
        public string Baggage { get; set; }
        public string CabinBaggage { get; set; }
        /// <summary>
        /// Direction is a string here, while the grouped response uses an integer DirectionType.
        /// </summary>
        public string Direction { get; set; }
        public decimal Price { get; set; }
        public string Currency { get; set; }
        public string TicketID { get; set; }
    }
