/*
 * Holds one passenger from a retrieved charter order: passenger type, names and national ID as
 * strings, plus nested passport and ticket objects that stay null until assigned.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrievePassengersDTOModel
    {
        public string PassengerType { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NationalID { get; set; }
        public CharterFlightOrderRetrievePassportInfoDTOModel PassportInfo { get; set; }
        public CharterFlightOrderRetrieveTicketDTOModel Ticket { get; set; }
    }
}
