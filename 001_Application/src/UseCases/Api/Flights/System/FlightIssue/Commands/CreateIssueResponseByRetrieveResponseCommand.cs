/*
 * Asks for an issue-ticket response to be built from retrieved ticket information.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Commands
{
    public class CreateIssueResponseByRetrieveResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public RetrieveTicketInfoDTOModel RetrieveTicketInfo { get; set; }
    }
}
