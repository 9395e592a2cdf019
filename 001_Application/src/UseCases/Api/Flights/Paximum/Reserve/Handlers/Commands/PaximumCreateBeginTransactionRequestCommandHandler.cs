/*
 * Builds the body for a Paximum begin-transaction request from a chosen search proposal, without
 * any remote call: one offer ID per route, a fixed culture, and the currency of the client's
 * provider.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

internal class PaximumCreateBeginTransactionRequestCommandHandler : IRequestHandler<PaximumCreateBeginTransactionRequestCommand, PaximumBeginTransactionRequestDTOModel>
{
    public Task<PaximumBeginTransactionRequestDTOModel> Handle(PaximumCreateBeginTransactionRequestCommand inputParams, CancellationToken cancellationToken)
    {
        var offerIds = new List<string>();
        var flightReferenceEx = inputParams.flightSearchProposal.FlightProposalReferenceEx;
        // A single-route search uses the whole proposal reference as its one offer ID.
        if (inputParams.flightSearch.ReqRouteCount == 1)
        {
            offerIds.Add(flightReferenceEx);
        }
        else
        {
            // Any other route count splits the reference at its first " & ". For "A1 & B2" the IDs
            // are "A1" and "B2", and everything after that separator goes into the second ID.
            offerIds.Add(flightReferenceEx.Substring(0, flightReferenceEx.IndexOf(" & ")));
            offerIds.Add(flightReferenceEx.Substring(flightReferenceEx.IndexOf(" & ") + 3, flightReferenceEx.Length - flightReferenceEx.IndexOf(" & ") - 3));
        }

        var beginTransactionRequest = new PaximumBeginTransactionRequestDTOModel
        {
            OfferIds = offerIds,
            Culture = "en-US",
            Currency = inputParams.ClientProvider.Provider.Currency.Code

        };
        return Task.FromResult<PaximumBeginTransactionRequestDTOModel>(beginTransactionRequest);
    }
}
