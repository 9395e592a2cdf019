/*
 * Updates an existing refund, with all steps run inside one ReadCommitted transaction. Penalty and
 * refundable amounts are recalculated and written back onto the incoming DTO. Then the refund
 * record is updated, and that update returns the ID of the linked client credit. That credit is
 * rewritten with the new refundable amount, and last the passenger coupon status is updated. The
 * credit can only be addressed after the refund update, since its ID comes from that result. A
 * success result is returned once ExecuteAsync completes.
 */
using Application.Contracts.Application.Services.Panel.Bookings.RequestRefundsService;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.Enums.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;
using Application.UseCases.Panel.Bookings.RequestRefunds.Commands;
using Application.UseCases.Panel.Bookings.RequestRefunds.Queries;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using MediatR;
using static Application.Resources.Panel.SharedResources;

namespace Application.Services.Panel.Bookings.RequestRefunds
{
    public class UpdateRequestRefundsService : IUpdateRequestRefundsService, IScoped
    {
        private readonly IMediator _mediator;
        private readonly ITransactionHandler _transactionHandler;

        public UpdateRequestRefundsService(IMediator mediator, 
            ITransactionHandler transactionHandler
        )
        {
            _mediator = mediator;
            _transactionHandler = transactionHandler;
        }

        public async Task<SysResult> Handle(RequestRefundsDTOModel request, int currentUserId)
        {
            await _transactionHandler.ExecuteAsync(System.Data.IsolationLevel.ReadCommitted, async () =>
            {
                #region Recalculate refundable/penalty
                // The amounts are recalculated on the server each time, so any values the caller
                // sent in are overwritten before anything is stored.
                var requestRefundCalculatedParams = await _mediator.Send(
                    new GetRequestRefundCalculatedParamsQuery()
                    {
                        Request = request
                    });

                request.PenaltyAmount = requestRefundCalculatedParams.PenaltyAmount;
                request.RefundableAmount = requestRefundCalculatedParams.RefundableAmount;
                #endregion


                // Update refund record returns (refundId, clientCreditId) as SysResult.Value
                var updateRefundRecordResult = await _mediator.Send(
                    new UpdateRequestRefundsCommand() 
                    { 
                        ViewModel = request,
                        CurrentUserId = currentUserId
                    });


                #region Update AddedBySystem Client Credit
                // IsAbleToUpdateAddedBySystemCredit allows changes to the system-created refund
                // credit. Item2 of the update result picks that credit. RefundableAmount.Value
                // throws if the recalculation left it null, and the credit stays an Increase for
                // the client that the calculation resolved.
                await _mediator.Send(
                    new UpdateClientCreditsCommand() 
                    {
                        IsAbleToUpdateAddedBySystemCredit = true,
                        viewModel = new ClientCreditsDTOModel()
                        {
                            Id = updateRefundRecordResult.Value.Item2,
                            ChangeDateTimeUTC = DateTime.UtcNow,
                            Comment = request.CreditIncreaseTransactionComment,
                            Amount = request.RefundableAmount.Value, // Must have value before reaching here
                            ClientId = requestRefundCalculatedParams.ClientId,
                            ChangeType = CreditChangeType.Increase
                        },
                        CurrentUserId = currentUserId,
                    });
                #endregion


                #region Update Request Passenger Card
                // The coupon status update runs last and gets the same DTO with the recalculated
                // amounts.
                await _mediator.Send(new UpdateRequestPassengerCouponStatusCommand()
                {
                    Request = request
                });
                #endregion
            });

            return new SysResult()
            {
                IsSuccess = true,
                Message = OperationDoneSuccessfully
            };
        }

    }
}
