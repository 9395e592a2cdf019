/*
 * Contract for a login call keyed by a ProvidersModel. The login result is nested inside the
 * shared CharterBaseResonseDTOModel envelope, which is itself wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Charter.Authentication.Login;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Domain.Models.Partners;


namespace Application.Contracts.Infrastructure.Api.Flights.Charter;

public interface ICharterAuthenticationRestClient
{
    Task<ApiResponse<CharterBaseResonseDTOModel<CharterLoginResponseResultDTOModel>>> SendRequest(ProvidersModel provider, CharterLoginRequestDTOModel request);
}
