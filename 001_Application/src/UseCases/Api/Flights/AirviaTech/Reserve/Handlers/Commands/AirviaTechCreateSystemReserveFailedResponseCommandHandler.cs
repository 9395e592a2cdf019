/*
 * Builds a failed booking response without calling any service. The reservation ID and reference
 * come from the original request, the external ID comes from the price detail response when there
 * is one, and price and currency come from the proposal and the client. A custom error code and
 * message take precedence over the first message in the price detail response.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Handlers.Commands;
internal class AirviaTechCreateSystemReserveFailedResponseCommandHandler : IRequestHandler<AirviaTechCreateSystemReserveFailedResponseCommand, BookingResponseDTOModel>
{
    public Task<BookingResponseDTOModel> Handle(AirviaTechCreateSystemReserveFailedResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // If there is no custom code and the price detail response or its message list is null or
        // empty, ErrorCode and ErrorMessage stay null. RequestDateTime is UTC in the round-trip
        // "o" format.
        var result = new BookingResponseDTOModel()
        {
            Successful = false,
            Status = "Failed",
            RequestType = 0,
            ReservationID = inputParams.ReserveRequest.ReservationID,
            ReservationIDEx = inputParams.AirviaTechPriceDetailResponse?.transactionId ?? null,
            Reference = inputParams.ReserveRequest.Reference,
            ErrorCode = inputParams.CustomeErrorCode ?? inputParams.AirviaTechPriceDetailResponse?.messages?.FirstOrDefault()?.code.ToString() ?? null,
            ErrorMessage = inputParams.CustomeErrorMessage ?? inputParams.AirviaTechPriceDetailResponse?.messages?.FirstOrDefault()?.text ?? null,
            EndUserMessageCode = null,
            EndUserMessage = null,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TimeLimit = null,
            TotalPrice = inputParams.FlightSearchProposal.TotalPrice,
            Currency = inputParams.ClientProvider.Client.Currency.Code,
            PriceChanged = false
        };
        return Task.FromResult(result);
    }
}
