/*
 * Turns a temp request into a stored manual request inside one ReadCommitted transaction handler
 * call. It reads the temp request, records a client credit decrease for its total, creates the
 * request with its details and passengers, and deletes the temp request. Each step needs an id
 * produced by an earlier one, so the order of the mediator calls is fixed.
 */
using Application.Contracts.Application.Services.Panel.Bookings.RequestsService;
using Application.Contracts.Common;
using Application.DTOs.Panel.Base;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using MediatR;
using System.Data;

namespace Application.Services.Panel.Bookings.Requests;

public class CreateRequestsService : ICreateRequestsService, IScoped
{
    #region [- Filed(s) -]
    private readonly IMediator _mediator;
    private readonly Contracts.Persistence.Shared.ITransactionHandler _transactionHandler;
    #endregion

    #region [- Constructor(s) -]
    public CreateRequestsService(IMediator mediator,
                                 Contracts.Persistence.Shared.ITransactionHandler transactionHandler)
    {
        _mediator = mediator;
        _transactionHandler = transactionHandler;
    }
    #endregion

    #region [- Method(s) -]
    public async Task<SysResult> Handle(int tempRequestId,
                                         int currentUserId)
    {
        // All writes run in the delegate given to the transaction handler. This groups the credit,
        // the request, its details and passengers, and the temp request deletion into one unit of
        // work.
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            var tempRequest = (await _mediator.Send(new GetTempRequestsQuery { Id = tempRequestId })).Value;
            // The credit is created first because its id is stored on the request. Its amount is
            // the temp request's summary total, recorded as a ManualTicketIssue decrease for the
            // temp request's client.
            var clientCreditId = (await _mediator.Send(new CreateClientCreditsCommand
            {
                CurrentUserId = currentUserId,
                ClientCreditType = ClientCreditTypes.ManualTicketIssue,
                ClientCredit = new DTOs.Panel.Partners.ClientCreditsDTOModel
                {
                    Amount = tempRequest.PriceDetails.Summary.TotalAmount,
                    ChangeDateTimeUTC = DateTime.UtcNow,
                    ChangeType = CreditChangeType.Decrease,
                    ClientId = tempRequest.ClientId
                }
            })).Value;

            var requestId = (await _mediator.Send(new CreateManualRequestsCommand
            {
                TempRequest = tempRequest,
                ClientCreditId = clientCreditId,
                CurrentUserId = currentUserId
            })).Value;

            // Details and passengers both need the id of the request just created.
            await _mediator.Send(new CreateManualRequestDetailsCommand
            {
                RequestId = requestId,
                TempRequest = tempRequest
            });

            await _mediator.Send(new CreateManualRequestPassengersCommand
            {
                RequestId = requestId,
                TempRequest = tempRequest
            });

            // The temp request is removed last, after its data has been copied into the request,
            // details and passengers.
            await _mediator.Send(new DeleteTempRequestsCommand
            {
                Request = new List<IntegerIdentifierDTOModel>
                {
                    new IntegerIdentifierDTOModel
                    {
                         Id = tempRequestId   
                    }
                }
            });
        });

        // Success is returned once ExecuteAsync completes.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }
    #endregion
}
