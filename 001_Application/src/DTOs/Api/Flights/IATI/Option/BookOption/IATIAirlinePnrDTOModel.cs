/*
 * One airline PNR in a book-option result, tied to a flight by origin, destination and flight
 * number.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIAirlinePnrDTOModel
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Flight_Number { get; set; }
        public string Airline_Pnr { get; set; }
    }
}
