/*
 * Works out how much of a booking request is refunded and how much is kept as a penalty, as a
 * MediatR query handler. It loads the proposal's total amount and the request's client id in one
 * projected query. For refund status types 8 and 9 it checks the caller's penalty and refundable
 * amounts against that total. For any other status, the whole total is refundable.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.Exceptions.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestRefunds.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Handlers.Queries;

internal class GetRequestRefundCalculatedParamsQueryHandler : IRequestHandler<GetRequestRefundCalculatedParamsQuery, RequestRefundCalculationResultsDTOModel>
{
    private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;

    public GetRequestRefundCalculatedParamsQueryHandler(IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository)
    {
        _requestFlightProposalsRepository = requestFlightProposalsRepository;
    }

    public async Task<RequestRefundCalculationResultsDTOModel> Handle(GetRequestRefundCalculatedParamsQuery inputParams, CancellationToken cancellationToken)
    {
        // The Request navigation is included so that ClientId can be projected next to
        // TotalAmount.
        var availableClient = _requestFlightProposalsRepository
            .Where(c => c.RequestId == inputParams.Request.RequestId, c=> c.Request)
            .Select(c => new
            {
                c.TotalAmount,
                c.Request.ClientId
            });

        // No row gives null and so the exception below; SingleOrDefault throws if more than one
        // proposal matches the request.
        var availableClientValue = (await _requestFlightProposalsRepository.ExecuteQuery(availableClient)).SingleOrDefault();

        if (availableClientValue == null)
        {
            throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
        }

        decimal refundableAmount = default, penaltyAmount = default;
        if (inputParams.Request.RefundStatusTypeId is 9 or 8 )
        {
            if (inputParams.Request.RefundStatusTypeId == 9)
            {
                // Status 9 also needs at least one selected coupon, and a null coupon list counts
                // as none.
                if (inputParams.Request.RequestPassengerCoupons is null || !inputParams.Request.RequestPassengerCoupons.Any(c => c.IsSelected))
                {
                    throw new ValidationErrorException(SharedResources.RefundCouponNotSelected);
                }
            }

            if (inputParams.Request.PenaltyAmount == 0)
            {
                throw new ValidationErrorException(SharedResources.InvalidPenaltyAmount);
            }

            // The amounts must add up to the total, so a total of 100 accepts penalty 20 with
            // refundable 80 but rejects refundable 70; a null amount makes the sum null and fails
            // this check too.
            if (availableClientValue.TotalAmount != (inputParams.Request.PenaltyAmount + inputParams.Request.RefundableAmount))
            {
                throw new ValidationErrorException(SharedResources.PenaltyAndRefundMismatch);
            }

            refundableAmount = inputParams.Request.RefundableAmount!.Value;
            penaltyAmount = inputParams.Request.PenaltyAmount!.Value;
        }
        else
        {
            // No penalty applies here, so for example a total of 100 yields a refundable amount of
            // 100.
            refundableAmount = availableClientValue.TotalAmount!;
            penaltyAmount = default;
        }
        
        return new RequestRefundCalculationResultsDTOModel
        {
            ClientId = availableClientValue.ClientId,
            RefundableAmount = refundableAmount,
            PenaltyAmount = penaltyAmount
        };
    }
}
