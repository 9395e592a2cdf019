/*
 * Contract for sending a lock request for one reservation ID with the client's provider settings.
 * It returns the lock response wrapped in ApiResponse for the caller to inspect.
 */
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Sepehr;

public interface ISepehrLockRestClient
{
    Task<ApiResponse<SepehrLockResponseDTOModel>> SendRequest(string reservationID, SepehrLockRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
