/*
 * Confirms a changed price for a reservation and flight proposal.
 */
namespace Application.DTOs.Api.Flights.System.Reserve.Request;

public class ReservePriceChangeConfirmRequestDTOModel
{
    public string ReservationID { get; set; }
    public string FlightProposalID { get; set; }
}
