/*
 * Contract for logging a failed provider search exchange together with the client-provider pairing
 * it ran under.
 */
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;

namespace Application.Contracts.Application.Logger.Api
{
    public interface IProviderSearchErrorLogger
    {
        void Write<T>(ApiRequest request, ApiResponse<T> response, ClientProvidersDTOModel clientProvider);
    }
}
