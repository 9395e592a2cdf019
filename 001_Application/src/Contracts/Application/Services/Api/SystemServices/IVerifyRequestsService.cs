/*
 * Contract with a single argument-less asynchronous Handle method.
 */
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IVerifyRequestsService
    {
        public Task Handle();
    }
}
