/*
 * Checks that a stored reservation can be issued, throwing on the first rule it breaks. The
 * booking must be in Reserved status and its time limit must be set and not yet passed. The
 * client's credit, plus any unexpired credit limit, must cover the proposal's total price. A
 * provider that is not multi-currency must have credit covering the reference fare. If all checks
 * pass it returns Unit.
 */
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Handlers.Commands
{
    internal class FlightIssueValidationCommandHandler
        : IRequestHandler<FlightIssueValidationCommand, Unit>
    {
        public Task<Unit> Handle(FlightIssueValidationCommand inputParams, CancellationToken cancellationToken)
        {
            if (inputParams.ReserveRequest.RequestStatusTypeId != (int)Enums.Shared.RequestStatusTypes.Reserved)
            {
                throw new InvalidRequestException();
            }

            // A missing time limit counts as expired. Positive minutes mean now is past the limit;
            // the exact instant of the limit still passes.
            if (!inputParams.ReserveRequest.TimeLimit.HasValue || (DateTime.UtcNow - inputParams.ReserveRequest.TimeLimit.Value).TotalMinutes > 0)
            {
                throw new BookExpiredException();
            }

            // Example: credit 100, limit 50 and no expiration date. A price of 140 passes and a
            // price of 160 throws. If the limit's expiration date is at or before now, any price
            // above 100 throws, because the limit is not counted.
            if (inputParams.ClientProvider.Client.CreditAmount < inputParams.ReserveRequest.RequestFlightProposal.TotalPrice)
            {
                if ((inputParams.ClientProvider.Client.CreditLimitExpirationDate != null) &&
                    (inputParams.ClientProvider.Client.CreditLimitExpirationDate.Value <= DateTime.UtcNow))
                {
                    throw new InsufficientCreditException("| Credit: " + inputParams.ClientProvider.Client.CreditAmount.ToString("#,##0.00") + " " + inputParams.ClientProvider.Client.Currency.Code);
                }
                if (inputParams.ClientProvider.Client.CreditAmount + inputParams.ClientProvider.Client.CreditLimit < inputParams.ReserveRequest.RequestFlightProposal.TotalPrice)
                {
                    throw new InsufficientCreditException("| Credit: " + inputParams.ClientProvider.Client.CreditAmount.ToString("#,##0.00") + " " + inputParams.ClientProvider.Client.Currency.Code);
                }
            }
            //...IsMultiCurrency...//
            if (!inputParams.ClientProvider.Provider.IsMultiCurrency
             && (inputParams.ClientProvider.Provider.CreditAmount < inputParams.ReserveRequest.RequestFlightProposal.TotalFareRef))
            {
                throw new InsufficientCreditException("| Credit: (-1)");
            }

            return Task.FromResult(Unit.Value);
        }
    }
}
