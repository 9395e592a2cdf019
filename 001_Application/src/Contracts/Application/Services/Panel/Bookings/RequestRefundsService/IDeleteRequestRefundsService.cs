/*
 * Panel contract that deletes refunds by request id; unlike create and update, it takes no user
 * id.
 */
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestRefundsService
{
    public interface IDeleteRequestRefundsService
    {
        public Task<SysResult> Handle(int RequestId);
    }
}
