/*
 * Sets every coupon status on a booking from a refund request. It loads all coupons of the
 * booking's passengers and picks statuses by the refund status type. A full refund gives Refunded,
 * a cancelled flight gives Canceled, and any other type gives per-coupon selection. It then
 * updates and saves the whole set in one call and reports success, including when no coupons
 * exist.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Handlers.Commands;
public class UpdateRequestPassengerCouponStatusCommandHandler : IRequestHandler<UpdateRequestPassengerCouponStatusCommand, SysResult>
{
    private readonly IRepository<RequestPassengerCouponsModel> _repository;
    public UpdateRequestPassengerCouponStatusCommandHandler(IRepository<RequestPassengerCouponsModel> repository)
    {
        _repository = repository;
    }
    public async Task<SysResult> Handle(UpdateRequestPassengerCouponStatusCommand inputParams, CancellationToken cancellationToken)
    {
        var request = await _repository.GetWhereAsync(c => c.RequestPassenger.RequestId == inputParams.Request.RequestId);
        // Both full refunds mark every coupon Refunded; FlightCanceled marks them Canceled.
        if (inputParams.Request.RefundStatusTypeId == (int) RequestStatusTypes.FullRefundWithPenalty
          || inputParams.Request.RefundStatusTypeId == (int) RequestStatusTypes.FullRefundNoPenalty)
        {
            foreach (var item in request)
            {
                item.RequestCouponStatusTypeId = (int?) RequestCouponStatusType.Refunded;
            }
        }
        else if (inputParams.Request.RefundStatusTypeId == (int) RequestStatusTypes.FlightCanceled)
        {
            foreach (var item in request)
            {
                item.RequestCouponStatusTypeId = (int?)RequestCouponStatusType.Canceled;
            }
        }
        else
        {
            // For any other refund status, coupons are cleared first so a coupon deselected since
            // the last update drops back to OK.
            foreach (var item in request)
            {
                item.RequestCouponStatusTypeId = (int)RequestCouponStatusType.OK;
            }
            // Only coupons flagged IsSelected in the request are refunded. Ids that are not among
            // the loaded coupons are ignored, because the loop runs over the loaded set. For
            // example, with loaded coupons 1, 2 and 3 and selected ids 2 and 9, coupon 2 becomes
            // Refunded, coupons 1 and 3 stay OK, and id 9 has no effect.
            var Ids = inputParams.Request.RequestPassengerCoupons.Where(c => c.IsSelected).Select(c => c.Id).ToList();
            foreach (var item in request.Where(c => Ids.Contains(c.Id)))
            {
                item.RequestCouponStatusTypeId = (int?)RequestCouponStatusType.Refunded;
            }
        }
        // Every loaded coupon is passed to UpdateRange, including coupons whose status did not
        // change.
        _repository.UpdateRange(request);
        await _repository.SaveChangesAsync();
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.OperationDoneSuccessfully
        };
    }
}
