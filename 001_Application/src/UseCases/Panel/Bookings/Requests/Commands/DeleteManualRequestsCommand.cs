/*
 * A MediatR command that targets one request by RequestId and returns a nullable int inside
 * SysResult.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;
public class DeleteManualRequestsCommand :
IRequest<SysResult<int?>>
{
    public int RequestId { get; set; }
}
