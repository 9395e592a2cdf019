/*
 * Saves the extra services of a request together with the client credit that pays for them, inside
 * one ReadCommitted transaction handler call. A mediator query decides whether this is an add,
 * update or delete and returns the client id. Each branch then changes the extra services record
 * and the matching credit decrease. The extra services record and the credit are linked by the
 * credit id, which each branch gets from an earlier call.
 */
using Application.Contracts.Application.Services.Panel.Bookings;
using Application.Contracts.Common;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Commands;
using Application.UseCases.Panel.Bookings.RequestExtraServices.Queries;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using MediatR;
using System.Data;

namespace Application.Services.Panel.Bookings;

public class UpdateRequestExtraServicesService : IScoped, IUpdateRequestExtraServicesService
{
    #region [- Filed(s) -]
    private readonly IMediator _mediator;
    private readonly Contracts.Persistence.Shared.ITransactionHandler _transactionHandler;
    #endregion

    #region [- Constructor(s) -]
    public UpdateRequestExtraServicesService(IMediator mediator,
                                             Contracts.Persistence.Shared.ITransactionHandler transactionHandler)
    {
        _mediator = mediator;
        _transactionHandler = transactionHandler;
    }
    #endregion

    #region [- Method(s) -]
    public async Task<SysResult> Handle(RequestExtraServicesDTOModel request,
                                         int currentUserId)
    {
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // The query returns a tuple: Item1 is the CRUD action type and Item2 is the client id
            // used on the credit.
            var getActionTypeResult = await _mediator.Send(new GetRequestExtraServicesCurdActionTypeQuery { Request = request });
            var actionType = getActionTypeResult.Item1;
            var clientId = getActionTypeResult.Item2;
            // actionType holds a single value, so at most one of the three branches runs. Any
            // other action type changes nothing and still returns success.
            if (actionType == CrudActionType.Add)
            {
                // The credit is created before the extra services because its id is stored on the
                // new extra services record.
                var createClientCreditResult = await _mediator.Send(new CreateClientCreditsCommand
                {
                    ClientCreditType = ClientCreditTypes.ExtraService,
                    CurrentUserId = currentUserId,
                    ClientCredit = new ClientCreditsDTOModel
                    {
                        ChangeDateTimeUTC = DateTime.UtcNow,
                        Comment = request.CreditDecreaseTransactionComment,
                        Amount = request.ExtraServicesAmount.Value,
                        ClientId = clientId,
                        ChangeType = CreditChangeType.Decrease
                    }
                });

                var clientCreditId = createClientCreditResult.Value;
                var createRequestExtraServicesResult = await _mediator.Send(new CreateRequestExtraServicesCommand
                {
                    ClientCreditId = clientCreditId,
                    ViewModel = request,
                    CurrentUserId = currentUserId
                });
            }

            if (actionType == CrudActionType.Update)
            {

                // The update returns a tuple whose Item2 is the id of the linked credit, which the
                // next call uses.
                var updateRequestExtraServicesResult = await _mediator.Send(new UpdateRequestExtraServicesCommand
                {
                    ViewModel = request,
                    CurrentUserId = currentUserId
                });

                // The credit keeps its id and is rewritten with the new amount and comment, with
                // the change time reset to now.
                await _mediator.Send(new UpdateClientCreditsCommand
                {
                    CurrentUserId = currentUserId,
                    IsAbleToUpdateAddedBySystemCredit = true,
                    viewModel = new ClientCreditsDTOModel
                    {
                        Id = updateRequestExtraServicesResult.Value.Item2,
                        ChangeDateTimeUTC = DateTime.UtcNow,
                        Comment = request.CreditDecreaseTransactionComment,
                        Amount = request.ExtraServicesAmount.Value,
                        ClientId = clientId,
                        ChangeType = CreditChangeType.Decrease
                    }
                });
            }

            if (actionType == CrudActionType.Delete)
            {
                // The value returned by this command, held in requestId, is passed below as the Id
                // of the client credit to delete.
                var requestId = (await _mediator.Send(new DeleteRequestExtraServicesCommand
                {
                    RequestId = request.RequestId
                })).Value;
                // IncludeInnerTransaction is false because this already runs inside the outer
                // ExecuteAsync delegate.
                await _mediator.Send(new DeleteClientCreditsCommand
                {
                    IsAbleToDeleteAddedBySystemCredit = true,
                    Request = new DTOs.Panel.Base.IntegerIdentifierDTOModel
                    {
                        Id = requestId
                    },
                    IncludeInnerTransaction = false,
                });
            }
        });

        // Success is returned after ExecuteAsync completes, whichever branch ran.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.OperationDoneSuccessfully
        };
    }
    #endregion
}
