/*
 * Panel contract that updates request refunds from a refunds model and the acting user's id, and
 * returns a SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestRefundsService
{
    public interface IUpdateRequestRefundsService
    {
        public Task<SysResult> Handle(RequestRefundsDTOModel request, int currentUserId);
    }
}
