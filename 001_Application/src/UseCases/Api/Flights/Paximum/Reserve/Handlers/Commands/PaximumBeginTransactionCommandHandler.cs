/*
 * Forwards a begin-transaction command to the Paximum begin-transaction REST client and hands the
 * client's ApiResponse back unchanged to the MediatR caller. The injected client is the handler's
 * only state.
 */
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

internal class PaximumBeginTransactionCommandHandler : IRequestHandler<PaximumBeginTransactionCommand, ApiResponse<PaximumBeginTransactionResponseDTOModel>>
{
    private readonly IPaximumBeginTransactionRestClient _paximumBeginTransactionRestClient;
    public PaximumBeginTransactionCommandHandler(IPaximumBeginTransactionRestClient paximumBeginTransactionRestClient)
    {
        _paximumBeginTransactionRestClient = paximumBeginTransactionRestClient;
    }

    public async Task<ApiResponse<PaximumBeginTransactionResponseDTOModel>> Handle(PaximumBeginTransactionCommand inputParams, CancellationToken cancellationToken)
    {
        // The reservation ID, the prepared request body and the client-provider settings all come
        // from the command. The cancellation token is not passed on.
        return await _paximumBeginTransactionRestClient.SendRequest(inputParams.reservationID, inputParams.paximumBeginTransactionRequest, inputParams.ClientProvider);
        
    }
}
