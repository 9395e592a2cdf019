/*
 * Decides whether a failed reservation may go ahead after its price changed, throwing on the first
 * rule it breaks and returning Unit otherwise. It checks, in order, the request status and error
 * code, then the time limit, then the client's credit against the total price, then the provider's
 * credit against the reference fare.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.Enums;
using Application.Exceptions;
using Application.Exceptions.Api;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Domain.MongoModels.Bookings;
using FluentValidation;
using MediatR;
using MongoDB.Driver;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Handlers.Commands
{
    class FlightReservePriceChangeConfirmValidationCommandHandler : IRequestHandler<FlightReservePriceChangeConfirmValidationCommand, Unit>
    {
        public Task<Unit> Handle(FlightReservePriceChangeConfirmValidationCommand inputParams, CancellationToken cancellationToken)
        {
            // Only a request that is ReservationFailed and carries error code FM205 may be
            // confirmed.
            if (inputParams.reserveRequest.RequestStatusTypeId != (int)Enums.Shared.RequestStatusTypes.ReservationFailed || inputParams.reserveRequest.ErrorCode != "FM205")
                throw new InvalidRequestException("");
            // A missing TimeLimit counts as expired; otherwise the booking expires once UtcNow is
            // past it, e.g. a limit of 10:00 UTC checked at 10:00:30 gives 0.5 minutes and throws,
            // while an exact match gives 0 and passes.
            if (inputParams.reserveRequest.TimeLimit == null || inputParams.reserveRequest.TimeLimit is not null && (DateTime.UtcNow.Subtract(inputParams.reserveRequest.TimeLimit.Value)).TotalMinutes > 0)
                throw new BookExpiredException("");
            if (inputParams.ClientProvider.Client.CreditAmount < inputParams.reserveRequest.RequestFlightProposal.TotalPrice)
                throw new InsufficientCreditException("| Credit: " + inputParams.ClientProvider.Client.CreditAmount.ToString("#,##0.00") + " " + inputParams.ClientProvider.Client.Currency.Code);
            // The provider's balance is never shown to the caller; the message carries -1 in its
            // place.
            if (inputParams.ClientProvider.Provider.CreditAmount < inputParams.reserveRequest.RequestFlightProposal.TotalFareRef)
                throw new InsufficientCreditException("| Credit: (-1)");
            return Task.FromResult(Unit.Value);
        }
    }
}
