/*
 * Parameterless MediatR request answered with a count inside SysResult<long>.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Queries
{
    public class GetTempRequestsCountQuery
            : IRequest<SysResult<long>>
    {
    }
}
