/*
 * MediatR request carrying one integer Id, answered with a SysResult wrapping
 * TempRequestsDTOModel.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Queries
{
    public class GetTempRequestsQuery
            : IRequest<SysResult<TempRequestsDTOModel>>
    {
        public int Id { get; set; }
    }
}
