/*
 * Builds the successful booking response sent once a price change has been confirmed, copying
 * reservation id, external id, reference and time limit from the stored reserve request. The
 * reported total is the confirmed TotalPrice_New and PriceChanged is false, so the result reads as
 * a completed booking with code FM200 at the new price.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using System;

internal class PaximumCreateSystemReservePriceChangeConfirmResponseCommandHandler : IRequestHandler<PaximumCreateSystemReservePriceChangeConfirmResponseCommand, BookingResponseDTOModel>
{
	#region IRequestHandler
	public Task<BookingResponseDTOModel> Handle(PaximumCreateSystemReservePriceChangeConfirmResponseCommand inputParams, CancellationToken cancellationToken)
	{
		// SpecifyKind labels the stored time limit as UTC without shifting its clock value, so the
		// "o" string ends in Z; a null time limit stays null.
		BookingResponseDTOModel response = new BookingResponseDTOModel
		{
			Successful = true,
			Status = "Successful",
			RequestType = 0,
			ReservationID = inputParams.reserveRequest.ReservationID,
			ReservationIDEx = inputParams.reserveRequest.ReservationIDEx,
			Reference = inputParams.reserveRequest.Reference,
			ErrorCode = "FM200",
			ErrorMessage = "Reservation price change confirmed and completed successfully",
			EndUserMessageCode = null,
			EndUserMessage = null,
			RequestDateTime = DateTime.UtcNow.ToString("o"),
			TimeLimit = (inputParams.reserveRequest.TimeLimit != null ? DateTime.SpecifyKind(inputParams.reserveRequest.TimeLimit.Value, DateTimeKind.Utc).ToString("o") : null),
			TotalPrice = inputParams.reserveRequest.RequestFlightProposal.RequestFlightProposalPriceChanges.TotalPrice_New,
			Currency = inputParams.clientProvider.Client.Currency.Code,
			PriceChanged = false
		};

		return Task.FromResult(response);
	}
	#endregion

	#region Constructors
	public PaximumCreateSystemReservePriceChangeConfirmResponseCommandHandler()
	{
	}
	#endregion
}
