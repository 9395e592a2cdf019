/*
 * Turns a failed reservation attempt into the system BookingResponseDTOModel, with Successful
 * false and Status "Failed" on both paths. When the command carries error code FM201 or FM205,
 * that enum value and its description fill ErrorCode and ErrorMessage. Otherwise the error details
 * come from the provider's revalidation response. TotalPrice comes from the proposal and Currency
 * from the client provider on both paths.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Enums.Api;
using Application.Extentions.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Commands;

internal class LeopardCreateSystemReserveFailedResponseCommandHandler:IRequestHandler<LeopardCreateSystemReserveFailedResponseCommand,BookingResponseDTOModel>
{
	private readonly IOptions<AppConfig> _appConfig;
	public LeopardCreateSystemReserveFailedResponseCommandHandler(IOptions<AppConfig> appConfig)
	{
		_appConfig = appConfig;
	}
	public Task<BookingResponseDTOModel> Handle(LeopardCreateSystemReserveFailedResponseCommand inputParams, CancellationToken cancellationToken)
	{
		// FlightErrorCode is nullable. Value is read only in this branch, where equality to FM201
		// or FM205 guarantees it is set.
		if (inputParams.FlightErrorCode== FlightErrorCode.FM201|| inputParams.FlightErrorCode== FlightErrorCode.FM205)
		{
			// PriceChanged is true only for FM205, the code the revalidation status handler
			// returns when the total fare differs from the reference price.
			return Task.FromResult(new BookingResponseDTOModel
			{
				Successful = false,
				Status = "Failed",
				RequestType = 0,
				ReservationID = inputParams.reservationID,
				ReservationIDEx = null,
				Reference = null,
				ErrorCode = inputParams.FlightErrorCode.Value.ToString(),
				ErrorMessage = inputParams.FlightErrorCode.Value.GetDescription(),
				EndUserMessageCode = null,
				EndUserMessage = null,
				RequestDateTime = DateTime.UtcNow.ToString("o"),
				TimeLimit = null,
				TotalPrice = inputParams.flightSearchProposal.TotalPrice,
				Currency = inputParams.ClientProvider.Client.Currency.Code,
				PriceChanged =  inputParams.FlightErrorCode==FlightErrorCode.FM205,
			});
		}

		// Any other case, including a null error code, falls back to the revalidation response.
		// The null-conditional reads leave ErrorCode, ErrorMessage and EndUserMessage null when
		// that response or its nested parts are missing.
		return Task.FromResult(new BookingResponseDTOModel
		{
			Successful = false,
			Status = "Failed",
			RequestType = 0,
			ReservationID = inputParams.reservationID,
			ReservationIDEx = null,
			Reference = null,
			ErrorCode = inputParams.leopardRevalidateResponse?.StatusCode.ToString(),
			ErrorMessage = inputParams.leopardRevalidateResponse?.ResponseException?.ExceptionMessage,
			EndUserMessageCode = null,
			EndUserMessage = inputParams.leopardRevalidateResponse?.Message,
			RequestDateTime = DateTime.UtcNow.ToString("o"),
			TimeLimit = null,
			TotalPrice = inputParams.flightSearchProposal.TotalPrice,
			Currency = inputParams.ClientProvider.Client.Currency.Code,
			PriceChanged = false
		});
	}
}
