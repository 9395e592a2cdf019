/*
 * Checks that a price-change confirmation request carries a FlightProposalID and a ReservationID
 * of exactly 36 characters each, then hands the same request object back; otherwise it throws
 * InvalidInputParametersException.
 */
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Handlers.Commands;

internal class
    ValidateAndInitialFlightReservePriceChangeConfirmRequestCommandHandler :
    IRequestHandler<ValidateAndInitialFlightReservePriceChangeConfirmRequestCommand,
        ReservePriceChangeConfirmRequestDTOModel>
{
    public Task<ReservePriceChangeConfirmRequestDTOModel> Handle(
        ValidateAndInitialFlightReservePriceChangeConfirmRequestCommand inputParams, CancellationToken cancellationToken)
    {
        // FlightProposalID and ReservationID must be exactly 36 characters each; a null,
        // empty or other-length value in either fails the check.
        if (!(inputParams.request.FlightProposalID?.Length == 36 &&
              inputParams.request.ReservationID?.Length == 36))
            throw new InvalidInputParametersException();

        // Nothing is awaited, so the validated request is returned unchanged as an already
        // completed task.
        return Task.FromResult(inputParams.request);
    }
}
