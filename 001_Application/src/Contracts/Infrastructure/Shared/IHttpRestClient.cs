/*
 * Sends an ApiRequest with the response type chosen by the caller; an optional errorHandler
 * callback takes an ApiResponse of that same type.
 */
using Application.Objects.Shared;

namespace Application.Contracts.Infrastructure.Shared;

public interface IHttpRestClient
{
    Task<ApiResponse<TResponseResult>> Send<TResponseResult>(
        ApiRequest apiRequest,
        Action<ApiResponse<TResponseResult>>? errorHandler = null);
}
