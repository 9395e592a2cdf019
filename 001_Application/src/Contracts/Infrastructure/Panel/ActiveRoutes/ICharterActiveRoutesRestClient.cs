/*
 * Contract for fetching active routes using a ProviderInfoForActiveRoutesDTOModel, with no client
 * or reservation argument. The result is nested in CharterBaseResonseDTOModel inside ApiResponse,
 * so callers unwrap both layers.
 */
using Application.DTOs.Api.Flights.Charter.ActiveRoutes.Response;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Shared;


namespace Application.Contracts.Infrastructure.Panel.ActiveRoutes;

public interface ICharterActiveRoutesRestClient
{
    Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightActiveRoutesResponseResultDTOModel>>> SendRequest(
        ProviderInfoForActiveRoutesDTOModel providerInfo);
}
