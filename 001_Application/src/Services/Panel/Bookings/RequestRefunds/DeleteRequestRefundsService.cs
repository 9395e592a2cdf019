/*
 * Deletes a refund for a booking request, with all steps run inside one ReadCommitted transaction.
 * The refund record is deleted first, and the value that delete returns is used as the ID of the
 * client credit to remove. Last, the passenger coupon status for the request is reset. The credit
 * deletion depends on that returned value, so the refund record has to be deleted before it. A
 * success result with the deletion message is returned once ExecuteAsync completes.
 */
using Application.Contracts.Application.Services.Panel.Bookings.RequestRefundsService;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;
using Application.UseCases.Panel.Bookings.RequestRefunds.Commands;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using MediatR;
using static Application.Resources.Panel.SharedResources;

namespace Application.Services.Panel.Bookings.RequestRefunds
{
    public class DeleteRequestRefundsService : IDeleteRequestRefundsService, IScoped
    {
        private readonly IMediator _mediator;
        private readonly ITransactionHandler _transactionHandler;

        public DeleteRequestRefundsService(IMediator mediator, 
            ITransactionHandler transactionHandler
        )
        {
            _mediator = mediator;
            _transactionHandler = transactionHandler;
        }

        public async Task<SysResult> Handle(int RequestId)
        {
            // The refund record delete, the credit delete and the coupon reset all run in this one
            // delegate under ReadCommitted isolation.
            await _transactionHandler.ExecuteAsync(System.Data.IsolationLevel.ReadCommitted, async () =>
            {
                // Delete Refund Record
                var deletedRefundId = (await _mediator.Send(
                                        new DeleteRequestRefundsCommand()
                                        {
                                            RequestId = RequestId
                                        }
                                     )).Value;

                // Delete client credit
                await _mediator.Send(new DeleteClientCreditsCommand()
                { 
                    IsAbleToDeleteAddedBySystemCredit = true,
                    Request = new IntegerIdentifierDTOModel()
                    {
                        Id = deletedRefundId
                    },
                    IncludeInnerTransaction = false
                });

                #region Update Passenger Card Status
                // The coupon reset is keyed by the request ID, not by the deleted refund.
                await _mediator.Send(new ResetRequestPassengerCouponStatusCommand()
                { 
                    RequestId = RequestId
                });
                #endregion
            });

            return new SysResult()
            {
                IsSuccess = true,
                Message = InformationWasSuccessfullyDeleted
            };
        }

    }
}
