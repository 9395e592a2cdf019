/*
 * Asks for an incoming issue request to be validated and returned for further processing.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Commands
{
    internal class ValidateAndInitialFlightIssueRequestCommand : IRequest<IssueTicketRequestDTOModel>
    {
        public IssueTicketRequestDTOModel request { get; set; }
    }
}
