/*
 * Client-facing ticket issue contract: takes the issue request and the calling client's id, and
 * returns the issue response.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IFlightIssueService
    {
        public Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel request, int clientId);
    }
}
