/*
 * A MediatR command that targets one request by RequestId and returns a plain SysResult.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;
public class DeleteManualRequestAllDependenciesCommand :
IRequest<SysResult>
{
    public int RequestId { get; set; }
}
