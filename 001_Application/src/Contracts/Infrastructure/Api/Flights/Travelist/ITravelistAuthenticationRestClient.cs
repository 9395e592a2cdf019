/*
 * Contract for a login call keyed only by a ProvidersModel and a login request. It takes no client
 * or reservation argument.
 */
using Application.DTOs.Api.Flights.Travelist.Authentication.Login;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Travelist;

public interface ITravelistAuthenticationRestClient
{
    Task<ApiResponse<TravelistLoginResponseDTOModel>> SendRequest(ProvidersModel provider, TravelistLoginRequestDTOModel request);
}
