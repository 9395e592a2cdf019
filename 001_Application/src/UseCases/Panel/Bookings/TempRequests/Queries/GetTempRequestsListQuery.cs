/*
 * Parameterless MediatR request whose reply is an untyped SysResult, so no value type is fixed at
 * compile time.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Queries
{
    public class GetTempRequestsListQuery
            : IRequest<SysResult>
    {
    }
}
