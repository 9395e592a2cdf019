/*
 * Asks for an issue response's message fields to be cleaned before it is returned.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Commands
{
    internal class FinalizeFlightIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public IssueTicketResponseDTOModel response { get; set; }
    }
}
