/*
 * Panel contract that deletes a request by its id, given the acting user's id.
 */
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestsService
{
    public interface IDeleteRequestsService
    {
        public Task<SysResult> Handle(int requestId, int currentUserId);
    }
}
