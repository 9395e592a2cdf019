/*
 * A MediatR query that identifies one request by RequestId and returns its refund model wrapped in
 * SysResult.
 */
using Application.Objects.Panel;
using MediatR;
using Application.DTOs.Panel.Bookings;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Queries;

public class GetRequestRefundsQuery :
    IRequest<SysResult<RequestRefundsDTOModel>>
{
    public int RequestId { get; set; }
}
