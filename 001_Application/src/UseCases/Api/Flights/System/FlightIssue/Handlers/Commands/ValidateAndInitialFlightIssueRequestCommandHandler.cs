/*
 * Validates an issue request: FlightProposalID and ReservationID must both parse as GUIDs,
 * otherwise InvalidInputParametersException is thrown. Nothing is changed, and the same request is
 * returned on success.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Handlers.Commands
{
    internal class ValidateAndInitialFlightIssueRequestCommandHandler
        : IRequestHandler<ValidateAndInitialFlightIssueRequestCommand, IssueTicketRequestDTOModel>
    {
        public Task<IssueTicketRequestDTOModel> Handle(ValidateAndInitialFlightIssueRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // The empty branch is the success path. Any null or non-GUID ID falls through to the
            // throw.
            if (inputParams.request.FlightProposalID != null && Guid.TryParse(inputParams.request.FlightProposalID, out _)
             && inputParams.request.ReservationID != null && Guid.TryParse(inputParams.request.ReservationID, out _))
            {
            }
            else
            {
                throw new InvalidInputParametersException();
            }

            return Task.FromResult(inputParams.request);
        }
    }
}
