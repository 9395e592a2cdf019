/*
 * Asks for the active routes of a Sepehr-type provider. ProviderType is fixed to Sepehr for the
 * IGetProviderActiveRoutes contract, and the handler reads the username and password from
 * ProviderInfoForActiveRoutes.
 */
using MediatR;
using Application.DTOs.Panel.Partners;
using Domain.Enums;
using Application.Contracts.Application.Abstractions.Panel;
using Application.DTOs.Shared.Flights;

namespace Application.UseCases.Panel.VairableDefinitions.ActiveRoutes.Queries
{
    public  class SepehrGetActiveRoutesQuery :IRequest<List<FlightRouteOriginDestinationDTOModel>> , IGetProviderActiveRoutes
    {
        public ProviderType ProviderType => ProviderType.Sepehr;
        public ProviderInfoForActiveRoutesDTOModel ProviderInfoForActiveRoutes { get; set; }
    }
}
