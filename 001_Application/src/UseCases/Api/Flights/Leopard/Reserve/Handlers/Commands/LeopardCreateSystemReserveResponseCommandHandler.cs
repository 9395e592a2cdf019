/*
 * Maps the provider's reserve reply onto the system BookingResponseDTOModel. Success is taken from
 * the ApiResponse's IsSuccess flag, while the reference, error and message fields come from the
 * nested response through null-conditional reads.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Commands;

internal class LeopardCreateSystemReserveResponseCommandHandler:IRequestHandler<LeopardCreateSystemReserveResponseCommand,BookingResponseDTOModel>
{
	public Task<BookingResponseDTOModel> Handle(LeopardCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
	{
		// This one flag drives Successful, Status and whether TimeLimit is set at all.
		var result = inputParams.leopardReserveResponse.IsSuccess;

		// TimeLimit is null on failure. On success it is the provider's TktTimeLimit converted to
		// UTC in round-trip "o" format, or the current UTC time plus ten minutes when TktTimeLimit
		// is absent. PriceChanged passes through the provider's nullable flag, so it is null when
		// Result is missing.
		return Task.FromResult(new BookingResponseDTOModel
		{
			Successful = result,
			Status = result ? "Successful" : "Failed",
			RequestType = 0,
			ReservationID = inputParams.reservationID,
			ReservationIDEx = null,
			Reference = inputParams.leopardReserveResponse.Response?.Result?.Refrence,
			ErrorCode = inputParams.leopardReserveResponse.Response?.StatusCode.ToString(),
			ErrorMessage = inputParams.leopardReserveResponse.Response?.ResponseException?.ExceptionMessage,
			EndUserMessageCode = null,
			EndUserMessage = inputParams.leopardReserveResponse.Response?.Message,
			RequestDateTime = DateTime.UtcNow.ToString("o"),
			TimeLimit = result ? ((inputParams.leopardReserveResponse.Response?.Result?.TktTimeLimit == null)?
				DateTime.UtcNow.AddMinutes(10).ToString("o") : inputParams.leopardReserveResponse.Response?.Result?.TktTimeLimit.Value.ToUniversalTime().ToString("o")) : null,
			TotalPrice = inputParams.flightSearchProposal.TotalPrice,
			Currency = inputParams.ClientProvider.Client.Currency.Code,
			PriceChanged = inputParams.leopardReserveResponse.Response?.Result?.PriceChange, 
		});
	}
}
