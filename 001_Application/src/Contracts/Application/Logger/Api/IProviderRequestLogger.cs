/*
 * Contract for logging one provider request and response, tagged with action type, reservation id,
 * client and provider.
 */
using Application.Objects.Shared;
using Domain.Enums;

namespace Application.Contracts.Application.Logger.Api
{
    public interface IProviderRequestLogger
    {
        void Write<T>(ApiRequest request, ApiResponse<T> response, LogActionType actionType, string reservationID, int clientId, int providerId);
    }
}
