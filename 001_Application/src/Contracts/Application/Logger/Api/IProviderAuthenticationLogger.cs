/*
 * Contract for recording a provider authentication exchange, generic over the response payload
 * type T.
 */
using Application.Objects.Shared;
using Domain.Models.Partners;

namespace Application.Contracts.Application.Logger.Api
{
    public interface IProviderAuthenticationLogger
    {
        void Write<T>(ApiRequest request, ApiResponse<T> response, ProvidersModel provider);
    }
}
