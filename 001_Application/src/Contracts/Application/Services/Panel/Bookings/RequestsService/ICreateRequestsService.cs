/*
 * Panel contract that creates a request from a temporary request id for the acting user.
 */
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestsService
{
    public interface ICreateRequestsService
    {
        public Task<SysResult> Handle(int tempRequestId, int currentUserId);
    }
}
