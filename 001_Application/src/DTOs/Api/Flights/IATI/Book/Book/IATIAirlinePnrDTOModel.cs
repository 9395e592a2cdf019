/*
 * One airline PNR on an IATI booking, tied to a flight by origin, destination and flight number
 * strings.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATIAirlinePnrDTOModel
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Flight_Number { get; set; }
        public string Airline_Pnr { get; set; }
    }
}
