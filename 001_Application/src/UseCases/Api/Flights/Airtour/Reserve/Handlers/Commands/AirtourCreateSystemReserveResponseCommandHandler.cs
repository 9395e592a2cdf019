/*
 * Converts the Airtour reserve reply into the system booking response. It then downgrades a
 * provider success to a failure when the booking cannot be relied on. The reservation ID, total
 * price and currency come from the caller's data; the reference, errors, time limit and
 * price-change flag come from the reply.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Handlers.Commands;
/// <summary>
/// When Response is null, ErrorCode is "FM408" and ErrorMessage is the invalid-provider-response
/// message. TimeLimit is filled only when IsSuccess is true, converted to UTC and written in
/// round-trip ("o") format.
/// </summary>
internal class AirtourCreateSystemReserveResponseCommandHandler : IRequestHandler<AirtourCreateSystemReserveResponseCommand, BookingResponseDTOModel>
{
    /// <summary>
    /// Airtour Create System Reserve Response Command
    /// </summary>
    /// <param name="inputParams"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<BookingResponseDTOModel> Handle(AirtourCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // Prepare response of reserve model to return
        BookingResponseDTOModel response = new BookingResponseDTOModel
        {
            Successful = inputParams.airtourReserveResponse.IsSuccess,
            Status = inputParams.airtourReserveResponse.IsSuccess ? "Successful" : "Failed",
            RequestType = (int)Enums.Shared.RequestTypes.Reserve,
            ReservationID = inputParams.reservationID,
            ReservationIDEx = null,
            Reference = inputParams.airtourReserveResponse.Response?.AirReservation?.BookingReferenceID?.Id,
            ErrorCode = inputParams.airtourReserveResponse.Response != null ? inputParams.airtourReserveResponse.Response?.Error?.Code : "FM408",
            ErrorMessage = inputParams.airtourReserveResponse.Response != null ? inputParams.airtourReserveResponse.Response?.Error?.Message : SystemCommonMessage.InvalidResponseFromProvider,
            EndUserMessageCode = null,
            EndUserMessage = inputParams.airtourReserveResponse.Response?.Message,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TimeLimit = inputParams.airtourReserveResponse.IsSuccess ? inputParams.airtourReserveResponse.Response?.AirReservation?.BookingReferenceID?.Timelimit?.ToUniversalTime().ToString("o") : null,
            TotalPrice = inputParams.flightSearchProposal.TotalPrice,
            Currency = inputParams.clientProvider.Client.Currency.Code,
            PriceChanged = inputParams.airtourReserveResponse.Response?.PriceChange is not null ? inputParams.airtourReserveResponse.Response?.PriceChange.Value : false
        };
        // A success is not accepted if it has no reference or has PriceChanged set to true. For
        // example, IsSuccess true with Reference "X1" and PriceChange true gives Successful false
        // and Status "Failed".
        if (response.Successful && (string.IsNullOrEmpty(response.Reference) || (response.PriceChanged.HasValue && response.PriceChanged.Value)))
        {
            // Only the two status fields change. ErrorCode, ErrorMessage, Reference and TimeLimit
            // keep the values mapped above, so a downgraded response can still carry a TimeLimit
            // and have no error code.
            response.Successful = false;
            response.Status = "Failed";
        }
        return Task.FromResult(response);
    }
}
