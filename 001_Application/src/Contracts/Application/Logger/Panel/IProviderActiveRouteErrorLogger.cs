/*
 * Contract for logging a failed provider active-route exchange together with the provider id.
 */
using Application.Objects.Shared;

namespace Application.Contracts.Application.Logger.Panel
{
    public interface IProviderActiveRouteErrorLogger
    {
        void Write<T>(ApiRequest request, ApiResponse<T> response, int providerId);
    }
}
