/*
 * Contract for an availability check on one reservation ID. Note the argument order: the
 * client-provider settings come before the request model, unlike the book and pay contracts beside
 * it.
 */
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Request;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Asialuxe;

public interface IAsialuxeCheckAvailabilityRestClient
{
    Task<ApiResponse<AsialuxeCheckAvailabilityResponseDTOModel>> SendRequest(string reservationID, ClientProvidersDTOModel clientProvider, AsialuxeCheckAvailabilityRequestDTOModel request);
}
