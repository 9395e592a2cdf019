/*
 * Contract for requesting an access token. It is keyed only by a ProvidersModel and a token
 * request, with no client or reservation argument.
 */
using Application.DTOs.Api.Flights.AirviaTech.Authentication;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.AirviaTech;

public interface IAirviaTechAuthenticationRestClient
{
    Task<ApiResponse<AirviaTechGetTokenResponseDTOModel>> SendRequest(ProvidersModel provider, AirviaTechGetTokenRequestDTOModel request);
}
