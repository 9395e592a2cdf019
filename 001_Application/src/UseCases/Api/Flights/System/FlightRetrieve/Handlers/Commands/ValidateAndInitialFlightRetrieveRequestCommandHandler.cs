/*
 * Validates a retrieve request's identifiers and normalizes the request so that callers read
 * proposal ids only from the FlightProposalIDs list. The request is either rejected with
 * InvalidInputParametersException or mutated in place and returned.
 */
using Application.Exceptions.Api;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Handlers.Commands
{
    public class ValidateAndInitialFlightRetrieveRequestCommandHandler : IRequestHandler<ValidateAndInitialFlightRetrieveRequestCommand, RetrievePNRRequestDTOModel>
    {
        public Task<RetrievePNRRequestDTOModel> Handle(ValidateAndInitialFlightRetrieveRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Two shapes are accepted: a parseable FlightProposalID with no list, or no
            // FlightProposalID with a list of one or two parseable GUIDs. ReservationID must
            // always parse as a GUID. Anything else throws, such as both ids given, neither given,
            // an empty or three-item list, or an unparseable second item. Duplicate list items are
            // not checked.
            if
                (
                (inputParams.request.FlightProposalID == null || !Guid.TryParse(inputParams.request.FlightProposalID, out _) || inputParams.request.FlightProposalIDs != null)
                &&
                ((inputParams.request.FlightProposalID != null || inputParams.request.FlightProposalIDs == null || (inputParams.request.FlightProposalIDs.Count != 1 && inputParams.request.FlightProposalIDs.Count != 2)))
                ||
                (inputParams.request.FlightProposalIDs != null && (inputParams.request.FlightProposalIDs == null || inputParams.request.FlightProposalIDs.Count <= 0 || !Guid.TryParse(inputParams.request.FlightProposalIDs[0], out _)))
                ||
                (inputParams.request.FlightProposalIDs != null && (inputParams.request.FlightProposalIDs == null || (inputParams.request.FlightProposalIDs.Count != 1 && (inputParams.request.FlightProposalIDs.Count != 2 || !Guid.TryParse(inputParams.request.FlightProposalIDs[1], out _)))))
                ||
                (inputParams.request.ReservationID == null || !Guid.TryParse(inputParams.request.ReservationID, out _))
                )
            {
                throw new InvalidInputParametersException("");
            }

            // Moves the single id into a one-item list and clears it, so after a successful call
            // FlightProposalID is always null.
            if ((inputParams.request.FlightProposalID != null && Guid.TryParse(inputParams.request.FlightProposalID, out _)) && inputParams.request.FlightProposalIDs == null)
            { inputParams.request.FlightProposalIDs = new List<string> { inputParams.request.FlightProposalID }; inputParams.request.FlightProposalID = null; }

            return Task.FromResult(inputParams.request);
        }
    }
}
