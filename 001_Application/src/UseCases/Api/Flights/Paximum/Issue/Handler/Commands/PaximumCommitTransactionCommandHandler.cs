/*
 * Commits a provider transaction by wrapping the command's reservationIDEx in a commit request DTO
 * and sending it through the injected REST client. The client's ApiResponse is returned unchanged
 * for the issue response step to interpret.
 */
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Issue.Handler.Commands;

public class PaximumCommitTransactionCommandHandler : IRequestHandler<PaximumCommitTransactionCommand, ApiResponse<PaximumCommitTransactionResponseDTOModel>>
{
    private readonly IPaximumCommitTransactionRestClient _paximumCommitTransactionRestClient;

    public PaximumCommitTransactionCommandHandler(IPaximumCommitTransactionRestClient paximumCommitTransactionRestClient)
    {
        _paximumCommitTransactionRestClient = paximumCommitTransactionRestClient;
    }

    public async Task<ApiResponse<PaximumCommitTransactionResponseDTOModel>> Handle(PaximumCommitTransactionCommand inputParams, CancellationToken cancellationToken)
    {
        // reservationIDEx holds the provider transaction ID that the reserve response handler
        // stored from the set-reservation-info reply's TransactionId.
        PaximumCommitTransactionRequestDTOModel paximumCommitTransactionRequest = new()
        {
            TransactionId = inputParams.reservationIDEx
        };

        return await _paximumCommitTransactionRestClient.SendRequest(inputParams.reservationID, paximumCommitTransactionRequest, inputParams.ClientProvider);
    }
}
