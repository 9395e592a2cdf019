/*
 * Contract for a login call keyed only by a ProvidersModel and a login request, with no client
 * argument.
 */
using Application.DTOs.Api.Flights.Paximum.Authentication;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Paximum;

public interface IPaximumAuthenticationRestClient
{
    Task<ApiResponse<PaximumLoginResponseDTOModel>> SendRequest(ProvidersModel provider, PaximumLoginRequestDTOModel request);
}
