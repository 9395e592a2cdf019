/*
 * Contract for a login call keyed only by a ProvidersModel and a login request. It takes no client
 * or reservation argument and returns the login response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Charter118.Authentication.Request;
using Application.DTOs.Api.Flights.Charter118.Authentication.Response;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter118;

public interface ICharter118AuthenticationRestClient
{
    Task<ApiResponse<Charter118LoginResponseDTOModel>> SendRequest(ProvidersModel provider, Charter118LoginRequestDTOModel request);
}
