/*
 * Reads every passenger coupon linked to a booking through its passengers and overwrites each
 * coupon's status. The changed set is passed to UpdateRange and then written with a single
 * SaveChangesAsync call. A success result is returned once the save completes.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Handlers.Commands;
/// <summary>
/// Sets every coupon of every passenger on one booking back to OK, regardless of its
/// current status.
/// </summary>
public class ResetRequestPassengerCouponStatusCommandHandler : IRequestHandler<ResetRequestPassengerCouponStatusCommand, SysResult>
{
    private readonly IRepository<RequestPassengerCouponsModel> _repository;
    public ResetRequestPassengerCouponStatusCommandHandler(IRepository<RequestPassengerCouponsModel> repository)
    {
        _repository = repository;
    }
    public async Task<SysResult> Handle(ResetRequestPassengerCouponStatusCommand inputParams, CancellationToken cancellationToken)
    {
        // A booking with no coupons yields an empty set; nothing changes, and the handler still
        // reports success.
        var request = await _repository.GetWhereAsync(c => c.RequestPassenger.RequestId == inputParams.RequestId);
        foreach (var item in request)
        {
            item.RequestCouponStatusTypeId = (int)RequestCouponStatusType.OK;
        }
        // UpdateRange has to run before SaveChangesAsync for the new statuses to be part of the
        // save.
        _repository.UpdateRange(request);
        await _repository.SaveChangesAsync();
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.OperationDoneSuccessfully
        };
    }
}
