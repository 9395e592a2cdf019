/*
 * Maps a set-reservation-info ApiResponse onto the system booking response. Success follows the
 * ApiResponse flag, while the transaction ID, booking number and first header message are read
 * from the reply. The total comes from the searched proposal and the currency from the client. A
 * final check demotes a successful result that lacks a booking number.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

internal class PaximumCreateSystemReserveResponseCommandHandler : IRequestHandler<PaximumCreateSystemReserveResponseCommand, BookingResponseDTOModel>
{
    public Task<BookingResponseDTOModel> Handle(PaximumCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
    {
        bool isSuccessfulReservation = inputParams.paximumSetReservationInfoResponse.IsSuccess;
        // Reservable is only true when the call succeeded and the nested ReservableInfo explicitly
        // says true; a missing object at any level counts as false.
        bool reservable = isSuccessfulReservation && inputParams.paximumSetReservationInfoResponse.Response?.Body?.ReservationData?.ReservationInfo?.ReservableInfo?.Reservable == true;
        // The time limit is null on failure. It is now plus 20 minutes when the booking is not
        // flagged reservable, and otherwise the provider's ExpiresOn in round-trip format.
        BookingResponseDTOModel reserveResponse = new()
        {
            Successful = isSuccessfulReservation,
            Status = isSuccessfulReservation ? "Successful" : "Failed",
            RequestType = 0,
            ReservationID = inputParams.reservationID,
            ReservationIDEx = inputParams.paximumSetReservationInfoResponse.Response?.Body?.TransactionId,
            Reference = inputParams.paximumSetReservationInfoResponse.Response?.Body?.ReservationData?.ReservationInfo?.BookingNumber,
            ErrorCode = inputParams.paximumSetReservationInfoResponse.Response?.Header?.Messages?.FirstOrDefault()?.Id.ToString(),
            ErrorMessage = inputParams.paximumSetReservationInfoResponse.Response?.Header?.Messages?.FirstOrDefault()?.Message,
            EndUserMessageCode = null,
            EndUserMessage = null,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TimeLimit = isSuccessfulReservation ? (reservable == false ? DateTime.UtcNow.AddMinutes(20d).ToString("o") : inputParams.paximumSetReservationInfoResponse.Response?.Body?.ExpiresOn.Value.ToString("o")) : null,
            TotalPrice = inputParams.flightSearchProposal.TotalPrice,
            Currency = inputParams.ClientProvider.Client.Currency.Code,
            PriceChanged = false
        };
        
        if(reserveResponse.Successful == true)
        {
            // A reply that succeeded but carried no booking number, or one marked as a price
            // change, is reported as Failed, while the error fields keep their mapped values.
            if(string.IsNullOrEmpty(reserveResponse.Reference) || (reserveResponse.PriceChanged.HasValue && reserveResponse.PriceChanged.Value == true))
            {
                reserveResponse.Successful = false;
                reserveResponse.Status = "Failed";
            }
        }

        return Task.FromResult(reserveResponse);
    }
}
