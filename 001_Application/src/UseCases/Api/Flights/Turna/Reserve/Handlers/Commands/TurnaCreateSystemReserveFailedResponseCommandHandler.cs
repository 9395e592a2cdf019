/*
 * Builds the failed BookingResponseDTOModel for a reserve attempt that did not go through,
 * choosing one of two shapes by error code. Both shapes carry the reservation id, a UTC round-trip
 * timestamp, the proposal's TotalPrice and the client currency, and leave Reference and TimeLimit
 * null.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.Turna.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Handlers.Commands
{
    internal class TurnaCreateSystemReserveFailedResponseCommandHandler: IRequestHandler<TurnaCreateSystemReserveFailedResponseCommand, BookingResponseDTOModel>
    {
        public Task<BookingResponseDTOModel> Handle(TurnaCreateSystemReserveFailedResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // In the FM205 shape, the enum name becomes ErrorCode, its description becomes
            // ErrorMessage, and PriceChanged is true; .Value cannot throw there because the
            // equality test has already ruled out null. Any other code, null included, gets the
            // fixed FM500, a message taken from the allocate response's Name (null if that
            // response is null), and PriceChanged false.
            return inputParams.FlightErrorCode == Enums.Api.FlightErrorCode.FM205 ?
                Task.FromResult(new BookingResponseDTOModel()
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
                    PriceChanged = true,
                }) :
                Task.FromResult(new BookingResponseDTOModel()
                {
                    Successful = false,
                    Status = "Failed",
                    RequestType = 0,
                    ReservationID = inputParams.reservationID,
                    ReservationIDEx = null,
                    Reference = null,
                    ErrorCode = "FM500",
                    ErrorMessage = inputParams.turnaAllocateResponse?.Name,
                    EndUserMessageCode = null,
                    EndUserMessage = null,
                    RequestDateTime = DateTime.UtcNow.ToString("o"),
                    TimeLimit = null,
                    TotalPrice = inputParams.flightSearchProposal.TotalPrice,
                    Currency = inputParams.ClientProvider.Client.Currency.Code,
                    PriceChanged = false,
                });
        }
        
    }
}
