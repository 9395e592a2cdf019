/*
 * Asks for every coupon on booking RequestId to be set to OK.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;

public class ResetRequestPassengerCouponStatusCommand : IRequest<SysResult>
{
    public int RequestId { get; set; }
}
