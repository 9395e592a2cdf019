/*
 * Selects a PNR by reservation id plus one or several flight proposal ids.
 */
namespace Application.DTOs.Api.Flights.System.Retrieve.Request;

public class RetrievePNRRequestDTOModel
{
    public string ReservationID { get; set; }
    public string FlightProposalID { get; set; }
    public List<string> FlightProposalIDs { get; set; }
}
