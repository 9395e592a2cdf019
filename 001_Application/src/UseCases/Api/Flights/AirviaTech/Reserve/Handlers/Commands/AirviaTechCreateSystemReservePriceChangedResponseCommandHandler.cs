/*
 * Builds a failed booking response saying the fare is no longer available, using a fixed error
 * code and message rather than any text from the provider. The reservation ID and reference come
 * from the request, and the external ID comes from the price detail response when it exists. The
 * total price is still the proposal's price, in the client's currency.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Handlers.Commands;
internal class AirviaTechCreateSystemReservePriceChangedResponseCommandHandler : IRequestHandler<AirviaTechCreateSystemReservePriceChangedResponseCommand, BookingResponseDTOModel>
{
    public Task<BookingResponseDTOModel> Handle(AirviaTechCreateSystemReservePriceChangedResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // PriceChanged is false and NewPrice is null, so this response carries no replacement
        // price.
        return Task.FromResult(new BookingResponseDTOModel()
        {
            Successful = false,
            Status = "Failed",
            RequestType = 0,
            ReservationID = inputParams.ReserveReques.ReservationID,
            ReservationIDEx = inputParams.AirviaTechPriceDetailResponse?.transactionId ?? null,
            Reference = inputParams.ReserveReques.Reference,
            ErrorCode = "FM206",
            ErrorMessage = "The fare is no longer available",
            EndUserMessageCode = null,
            EndUserMessage = null,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TimeLimit = null,
            TotalPrice = inputParams.FlightSearchProposal.TotalPrice,
            Currency = inputParams.ClientProvider.Client.Currency.Code,
            PriceChanged = false,
            NewPrice = null
        });
    }
}
