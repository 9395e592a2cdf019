/*
 * Query for a temp request's initial data, located from RequestId in the way RequestFindType
 * selects.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestInitialsQuery : IRequest<TempRequestsDTOModel>
    {
        public RequestFindType RequestFindType { get; set; }

        public int RequestId { get; set; }
    }
}
