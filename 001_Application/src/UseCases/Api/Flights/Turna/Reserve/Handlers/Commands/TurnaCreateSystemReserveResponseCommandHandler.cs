/*
 * Maps the provider's wrapped reserve result to the system BookingResponseDTOModel. IsSuccess
 * drives Successful, Status, Reference and TimeLimit, while the error fields come from the inner
 * response when it is present.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Commands
{
    internal class TurnaCreateSystemReserveResponseCommandHandler: IRequestHandler<TurnaCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {

        private readonly IOptions<AppConfig> _appConfig;
        public TurnaCreateSystemReserveResponseCommandHandler(IOptions<AppConfig> appConfig)
        {

            _appConfig = appConfig;
        }
        public Task<BookingResponseDTOModel> Handle(TurnaCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // On success, Reference is the basket id as text and TimeLimit is 15 minutes after now
            // in UTC round-trip format; on failure both are null.
            var status = inputParams.turnaReserveResponse.IsSuccess;
            // ErrorCode and ErrorMessage take the inner response's Type and Message even on
            // success. They fall back to FM408 and the shared invalid-provider message only when
            // Response is null.
            var response = inputParams.turnaReserveResponse?.Response;
            return Task.FromResult(new BookingResponseDTOModel()
            {
                Successful = status,
                Status = status ? "Successful" : "Failed",
                RequestType = 0,
                ReservationID = inputParams.reservationID,
                ReservationIDEx = null,
                Reference = status ? response?.BasketId.ToString() : null,
                ErrorCode = response != null ? response.Type : "FM408",
                ErrorMessage = response != null ? response.Message : SystemCommonMessage.InvalidResponseFromProvider,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TimeLimit = status ? DateTime.UtcNow.AddMinutes(15).ToString("o") : null,
                TotalPrice = inputParams.flightSearchProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false,
            });
        }
    }
}
