/*
 * Contract that sends an active-route request using one provider's details and returns an
 * ApiResponse wrapper whose payload may be null.
 */
using Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Request;
using Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Response;
using Application.DTOs.Panel.Partners;
using Application.Objects.Shared;

namespace Application.Contracts.Infrastructure.Panel.ActiveRoutes;

public interface ISepehrActiveRoutesRestClient
{
    public Task<ApiResponse<SepehrActiveRouteResponseDTOModel?>> SendRequest(
        ProviderInfoForActiveRoutesDTOModel providerInfo,
        SepehrActiveRouteRequestDTOModel request);
}
