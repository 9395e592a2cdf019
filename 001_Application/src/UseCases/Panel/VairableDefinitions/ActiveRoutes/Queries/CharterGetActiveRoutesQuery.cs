/*
 * Asks for the active routes of a Charter-type provider. ProviderType is fixed to Charter for the
 * IGetProviderActiveRoutes contract, and the handler forwards ProviderInfoForActiveRoutes to the
 * charter REST client.
 */
using MediatR;
using Application.DTOs.Panel.Partners;
using Domain.Enums;
using Application.Contracts.Application.Abstractions.Panel;
using Application.DTOs.Shared.Flights;

namespace Application.UseCases.Panel.VairableDefinitions.ActiveRoutes.Queries
{
    public class CharterGetActiveRoutesQuery : IRequest<List<FlightRouteOriginDestinationDTOModel>>, IGetProviderActiveRoutes
    {
        public ProviderType ProviderType => ProviderType.Charter;
        public ProviderInfoForActiveRoutesDTOModel ProviderInfoForActiveRoutes { get; set; }
    }
}
