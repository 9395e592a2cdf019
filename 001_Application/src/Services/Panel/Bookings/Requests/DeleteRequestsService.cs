/*
 * Deletes a manual request and, when that deletion yields a client credit id, deletes the linked
 * credit too. Both steps run inside one ReadCommitted transaction handler call.
 */
using Application.Contracts.Application.Services.Panel.Bookings.RequestsService;
using Application.Contracts.Common;
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using MediatR;
using System.Data;

namespace Application.Services.Panel.Bookings.Requests;

public class DeleteRequestsService : IScoped, IDeleteRequestsService
{
    #region [- Filed(s) -]
    private readonly IMediator _mediator;
    private readonly Contracts.Persistence.Shared.ITransactionHandler _transactionHandler;
    #endregion

    #region [- Constructor(s) -]
    public DeleteRequestsService(IMediator mediator,
                                  Contracts.Persistence.Shared.ITransactionHandler transactionHandler)
    {
        _mediator = mediator;
        _transactionHandler = transactionHandler;
    }
    #endregion

    #region [- Method(s) -]
    public async Task<SysResult> Handle(int requestId,
                                         int currentUserId)
    {
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // The command's result is nullable, and its value is used as the id of the client
            // credit to remove.
            var deleteResult = (await _mediator.Send(new DeleteManualRequestsCommand { RequestId = requestId })).Value;

            // With no value, only the request deletion happens and no credit is touched.
            if (deleteResult.HasValue)
            {
                // IncludeInnerTransaction is false because the call already runs inside the outer
                // ExecuteAsync delegate. IsAbleToDeleteAddedBySystemCredit is true, matching the
                // flag UpdateRequestsService sets for its credit update.
                await _mediator.Send(new DeleteClientCreditsCommand
                {
                    IncludeInnerTransaction = false,
                    IsAbleToDeleteAddedBySystemCredit = true,
                    Request = new IntegerIdentifierDTOModel
                    {
                        Id = deleteResult.Value
                    }
                });
            }
        });

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }
    #endregion
}
