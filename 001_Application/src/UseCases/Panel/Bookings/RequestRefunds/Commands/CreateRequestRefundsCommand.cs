/*
 * MediatR command carrying refund form data, the client credit to link and the acting user;
 * returns the refund and credit ids.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Commands;

public class CreateRequestRefundsCommand : IRequest<SysResult<(int requestRefundId,int clientCreditId)>>
{
    public RequestRefundsDTOModel ViewModel { get; set; }
    public int? ClientCreditId {  get; set; }
    public int CurrentUserId { get; set; }
}
