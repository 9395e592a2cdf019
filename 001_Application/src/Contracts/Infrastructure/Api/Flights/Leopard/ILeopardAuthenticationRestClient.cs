/*
 * Contract for requesting an access token, keyed only by a ProvidersModel and a token request,
 * with no client argument.
 */
using Application.DTOs.Api.Flights.Leopard.Authentication;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Leopard;

public interface ILeopardAuthenticationRestClient
{
    Task<ApiResponse<LeopardGetTokenResponseDTOModel>> SendRequest(ProvidersModel provider, LeopardGetTokenRequestDTOModel request);
}
