/*
 * Creates a refund for a booking request, with all steps run inside one ReadCommitted transaction.
 * First the penalty and refundable amounts are calculated and written back onto the incoming DTO.
 * Then a client credit of the Refund type is created for the refundable amount. Next the refund
 * record is stored and linked to that credit's ID. Last, the passenger coupon status is updated.
 * The order matters: the amounts must exist before the credit is created, and the credit ID must
 * exist before the refund record is stored. A success result is returned once ExecuteAsync
 * completes, and no step's result is checked apart from reading the new credit ID.
 */
using Application.Contracts.Application.Services.Panel.Bookings.RequestRefundsService;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;
using Application.UseCases.Panel.Bookings.RequestRefunds.Commands;
using Application.UseCases.Panel.Bookings.RequestRefunds.Queries;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using MediatR;
using static Application.Resources.Panel.SharedResources;

namespace Application.Services.Panel.Bookings.RequestRefunds
{
    public class CreateRequestRefundsService : ICreateRequestRefundsService, IScoped
    {
        private readonly IMediator _mediator;
        private readonly ITransactionHandler _transactionHandler;

        public CreateRequestRefundsService(IMediator mediator, 
            ITransactionHandler transactionHandler
        )
        {
            _mediator = mediator;
            _transactionHandler = transactionHandler;
        }

        public async Task<SysResult> Handle(RequestRefundsDTOModel request, int currentUserId)
        {
            // Every mediator call below runs inside this delegate, so the credit, the refund
            // record and the coupon update all share the transaction handled by ExecuteAsync.
            await _transactionHandler.ExecuteAsync(System.Data.IsolationLevel.ReadCommitted, async () =>
            {
                // Calculate refundable/penalty
                var requestRefundCalculatedParams = await _mediator.Send(
                    new GetRequestRefundCalculatedParamsQuery() 
                    { 
                        Request = request 
                    });

                // Writing the calculated amounts onto the caller's DTO means the later commands,
                // which receive the same object, see the server-side figures. The caller also sees
                // them after Handle returns.
                request.PenaltyAmount = requestRefundCalculatedParams.PenaltyAmount;
                request.RefundableAmount = requestRefundCalculatedParams.RefundableAmount;


                #region Create AddedBySystem Client Credit
                // RefundableAmount.Value throws if the calculation left it null. The credit is an
                // Increase for the client that the calculation resolved, and the ID it returns
                // links the refund record created next.
                var newCreditId = (await _mediator.Send(
                                    new CreateClientCreditsCommand 
                                    {
                                        ClientCreditType = Enums.Panel.ClientCreditTypes.Refund,
                                        ClientCredit = new ClientCreditsDTOModel()
                                        {
                                            ChangeDateTimeUTC = DateTime.UtcNow,
                                            Comment = request.CreditIncreaseTransactionComment,
                                            Amount = request.RefundableAmount.Value, // Must have value before reaching here
                                            ClientId = requestRefundCalculatedParams.ClientId,
                                            ChangeType = Enums.Shared.CreditChangeType.Increase
                                        },
                                        CurrentUserId = currentUserId
                                    })).Value;
                #endregion


                // Create Refund Record
                await _mediator.Send(new CreateRequestRefundsCommand() 
                { 
                    ClientCreditId = newCreditId,
                    ViewModel= request,
                    CurrentUserId = currentUserId 
                });


                #region Request Passenger Card Toggle
                // The coupon status update gets the same DTO, now carrying the recalculated
                // amounts.
                await _mediator.Send(new UpdateRequestPassengerCouponStatusCommand()
                {
                    Request = request
                });
                #endregion

            });

            // The message comes from the shared panel resources brought in by the static using.
            return new SysResult()
            {
                IsSuccess = true,
                Message = OperationDoneSuccessfully
            };
        }
    }
}
