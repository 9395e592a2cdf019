/*
 * Query asking for the systematic requests data of one request, wrapped in a SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetSystematicRequestsQuery : IRequest<SysResult<SystematicRequestsDTOModel>>
    {
        public int RequestId { get; set; }
    }
}
