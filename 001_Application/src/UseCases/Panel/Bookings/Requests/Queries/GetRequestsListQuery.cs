/*
 * Query for a filtered request list, carrying the caller's user group and id with the filters,
 * answered as a SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestsListQuery : IRequest<SysResult>
    {
        public UserGroup userGroup { get; set; }

        public int userId { get; set; }

        public RequestFilterDTOModel filters { get; set; }
    }
}
