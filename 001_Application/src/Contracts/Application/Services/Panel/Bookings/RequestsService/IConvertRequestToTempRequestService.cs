/*
 * Panel contract that turns a request into a temporary request, given the acting user and a
 * RequestFindType; its result carries a string.
 */
using Application.Enums.Panel;
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestsService
{
    public interface IConvertRequestToTempRequestService
    {
        public Task<SysResult<string>> Handle(int requestId, int currentUserId, RequestFindType requestFindType);
    }
}
