/*
 * Request contract for fetching a provider's active routes as origin-destination pairs, chosen by
 * ProviderType, with provider info the caller sets beforehand.
 */
using Application.DTOs.Panel.Partners;
using Application.DTOs.Shared.Flights;
using Domain.Enums;

namespace Application.Contracts.Application.Abstractions.Panel
{
    public interface IGetProviderActiveRoutes : IRequest<List<FlightRouteOriginDestinationDTOModel>>
    {
        ProviderType ProviderType { get; }
        ProviderInfoForActiveRoutesDTOModel ProviderInfoForActiveRoutes { get; set; }
    }
}
