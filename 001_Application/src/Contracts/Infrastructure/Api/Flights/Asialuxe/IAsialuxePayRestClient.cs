/*
 * Contract for sending a pay-flight request for one reservation ID with the client's provider
 * settings. It returns the pay-flight response wrapped in ApiResponse for the caller to inspect.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Api.Flights.Asialuxe;

public interface IAsialuxePayRestClient
{
    Task<ApiResponse<AsialuxePayFlightResponseDTOModel>> SendRequest(string reservationID, AsialuxePayFlightRequestDTOModel request, ClientProvidersDTOModel clientProvider);
}
