/*
 * Booking input: a reservation id, both a single FlightProposalID and a FlightProposalIDs list, a
 * reference, contact details and passengers.
 */
namespace Application.DTOs.Api.Flights.System.Reserve.Request;

public class BookingRequestDTOModel
{
    public string ReservationID { get; set; }
    public string FlightProposalID { get; set; }
    public List<string> FlightProposalIDs { get; set; }
    public string Reference { get; set; }
    public string Email { get; set; }
    public string Mobile { get; set; }
    public string Phone { get; set; }
    public List<PassengerDTOModel> Passengers { get; set; }
}
