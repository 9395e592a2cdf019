using Application.DTOs.Panel.Partners;
using Domain.Enums;

namespace Application.Contracts.Application.Abstractions.Panel
{
    /// <summary>
    /// Active-route fetcher chosen by provider type; input is set through the property.
    /// </summary>
    public interface IGetProviderActiveRoutes
    {
        ProviderType ProviderType { get; }
        ProviderInfoForActiveRoutesDTOModel ProviderInfoForActiveRoutes { get; set; }
    }
}
