/*
 * Identifies a ticket to issue by reservation and flight proposal IDs.
 */
namespace Application.DTOs.Api.Flights.System.Issue.Request;

public class IssueTicketRequestDTOModel
{
    public string ReservationID { get; set; }
    public string FlightProposalID { get; set; }
}
