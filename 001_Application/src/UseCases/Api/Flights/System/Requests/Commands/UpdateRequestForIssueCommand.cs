/*
 * MediatR command bundling an issue-ticket request, its response and an optional client credit id,
 * with a Unit result.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.System.Requests.Commands
{
    public class UpdateRequestForIssueCommand : IRequest<Unit>
    {
        public int? ClientCreditId { get; set; }
        public IssueTicketRequestDTOModel request { get; set; }
        public IssueTicketResponseDTOModel response { get; set; }
    }
}
