/*
 * Carries the flight proposal ID and the list of passengers for a ticket issue request.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.Issue
{
    public class BiletInfoIssueRequestDTOModel
    {
        public string? FlightProposalID { get; set; }
        public List<BiletInfoIssueRequestPassengersDTOModel>? Passengers { get; set; }
    }
}
