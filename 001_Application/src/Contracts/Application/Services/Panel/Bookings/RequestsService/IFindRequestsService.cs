/*
 * Panel contract that loads a request by id using a RequestFindType, and returns it as a temporary
 * request model inside a SysResult.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestsService
{
    public interface IFindRequestsService
    {
        public Task<SysResult<TempRequestsDTOModel>> Handle(int requestId, RequestFindType findType);
    }
}
