/*
 * MediatR command carrying edited refund form data and the acting user; returns the refund id and
 * client credit id.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Commands;
public class UpdateRequestRefundsCommand : IRequest<SysResult<(int requestRefundId, int clientCreditId)>>
{
    public RequestRefundsDTOModel ViewModel { get; set; }
    public int CurrentUserId { get; set; }
}
