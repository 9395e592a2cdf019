/*
 * Panel contract that updates a request's extra services, given the acting user's id, and returns
 * a SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings
{
    public interface IUpdateRequestExtraServicesService
    {
        public Task<SysResult> Handle(RequestExtraServicesDTOModel request, int currentUserId);
    }
}
