/*
 * Builds the failed booking response for a Paximum reservation. It combines the command's
 * reservation id, the search proposal's total price and the client's currency with whatever
 * transaction id, booking number and first header message the begin-transaction response carries.
 * The null-conditional chains let a missing response, body or header leave those fields null. The
 * proposal and client are read directly, so they must be present.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

internal class PaximumCreateSystemReserveFailedResponseCommandHandler : IRequestHandler<PaximumCreateSystemReserveFailedResponseCommand, BookingResponseDTOModel>
{
	#region IRequestHandler
	/// <summary>
	/// Error code and message come from the first header message; a null or empty message list
	/// yields null codes.
	/// </summary>
	public Task<BookingResponseDTOModel> Handle(PaximumCreateSystemReserveFailedResponseCommand inputParams, CancellationToken cancellationToken)
	{
		// RequestDateTime is the current UTC time in round-trip "o" format. Time limit and
		// end-user message stay null, and PriceChanged is false with no new price set.
		BookingResponseDTOModel response = new BookingResponseDTOModel
		{
			Successful = false,
			Status = "Failed",
			RequestType = 0,
			ReservationID = inputParams.reservationID,
			ReservationIDEx = inputParams.paximumBeginTransactionResponse?.Body?.TransactionId,
			Reference = inputParams.paximumBeginTransactionResponse?.Body?.ReservationData?.ReservationInfo?.BookingNumber,
			ErrorCode = inputParams.paximumBeginTransactionResponse?.Header?.Messages?.FirstOrDefault()?.Id?.ToString(),
			ErrorMessage = inputParams.paximumBeginTransactionResponse?.Header?.Messages?.FirstOrDefault()?.Message,
			EndUserMessageCode = null,
			EndUserMessage = null,
			RequestDateTime = DateTime.UtcNow.ToString("o"),
			TimeLimit = null,
			TotalPrice = inputParams.flightSearchProposal.TotalPrice,
			Currency = inputParams.ClientProvider.Client.Currency.Code,
			PriceChanged = false
		};

		return Task.FromResult(response);
	}
	#endregion

	#region Constructors
	public PaximumCreateSystemReserveFailedResponseCommandHandler()
	{
	}
	#endregion
}
