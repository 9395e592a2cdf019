/*
 * Carries refund details whose status and selected coupons decide each coupon's new status.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestPassengerCoupons.Commands;

public class UpdateRequestPassengerCouponStatusCommand : IRequest<SysResult>
{
    public RequestRefundsDTOModel Request { get; set; }
}
