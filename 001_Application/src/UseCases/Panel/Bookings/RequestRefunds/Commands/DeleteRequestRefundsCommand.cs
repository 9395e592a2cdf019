/*
 * Names the request whose refund is removed; its handler returns an int.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Commands;
public class DeleteRequestRefundsCommand : IRequest<SysResult<int>>
{
    public int RequestId { get; set; }
}
