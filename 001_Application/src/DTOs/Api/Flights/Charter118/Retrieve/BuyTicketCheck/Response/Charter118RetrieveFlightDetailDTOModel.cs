/*
 * Describes one leg of a checked ticket: airports and IATA codes, dates and day names, flight
 * number, airline, departure and arrival times, price and stops.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveFlightDetailDTOModel
    {
        public string? srcAir { get; set; }
        public string? src_iata { get; set; }
        public string? des_iata { get; set; }
        public string? desAir { get; set; }
        public string? fDate { get; set; }
        public string? fDateEn { get; set; }
        public string? dayName { get; set; }
        public string? dayNameEn { get; set; }
        public string? fNumber { get; set; }
        public string? airline { get; set; }
        public string? dTime { get; set; }
        public string? aTime { get; set; }
        /// <summary>
        /// nprice is a string here, unlike the double nprice in the reservation ticket.
        /// </summary>
        public string? nprice { get; set; }
        public List<object>? stops { get; set; }
    }
}
