/*
 * Turns Leopard's issue response into the system's issue ticket response without any calls, so the
 * result is wrapped with Task.FromResult. Success, status text, reference, error fields and price
 * change come from the Leopard response. The price comes from the reserve request and the currency
 * from the client.
 */
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Issue.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Issue.Handler.Commands
{
	internal class LeopardCreateSystemIssueResponseCommandHandler : IRequestHandler<LeopardCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
	{
		public Task<IssueTicketResponseDTOModel> Handle(LeopardCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
		{
			// The wrapper must not be null, since IsSuccess is read without a null check. Its
			// Response, however, may be null.
			bool isSuccess = inputParams.leopardCommitTransactionResponse.IsSuccess;
			// Reference takes the single PNR when exactly one exists. Otherwise it takes Refrence,
			// including when Pnr is null or has two or more entries. A null Response yields
			// ErrorCode FM408 and the invalid-provider-response message. Any other Response gives
			// an ErrorCode equal to its status code as text, even on success.
			var result = new IssueTicketResponseDTOModel
			{
				Successful = isSuccess,
				
				Status = isSuccess ? "Successful" : "Failed",
				RequestType = 1,
				Reference = inputParams.leopardCommitTransactionResponse.Response?.Result?.Pnr?.Count() == 1
					? inputParams.leopardCommitTransactionResponse.Response?.Result?.Pnr?.First()
					: inputParams.leopardCommitTransactionResponse.Response?.Result?.Refrence,
				ReservationID = inputParams.reservationID,
				ErrorCode = inputParams.leopardCommitTransactionResponse.Response == null ? "FM408" : inputParams.leopardCommitTransactionResponse.Response?.StatusCode.ToString(),
				ErrorMessage = inputParams.leopardCommitTransactionResponse.Response != null ? inputParams.leopardCommitTransactionResponse.Response?.ResponseException?.ExceptionMessage : SystemCommonMessage.InvalidResponseFromProvider,
				EndUserMessageCode = null,
				EndUserMessage = inputParams.leopardCommitTransactionResponse.Response?.Message,
				RequestDateTime = DateTime.UtcNow.ToString("o"),
				TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
				Currency = inputParams.ClientProvider.Client.Currency.Code,
				PriceChanged = inputParams.leopardCommitTransactionResponse.Response?.Result?.PriceChange,
			};

			return Task.FromResult(result);
		}
	}
}
