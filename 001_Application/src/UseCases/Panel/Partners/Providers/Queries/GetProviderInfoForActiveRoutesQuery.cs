/*
 * Carries the id of the provider whose active-route settings the handler loads.
 */
using MediatR;
using Application.DTOs.Panel.Partners;

namespace Application.UseCases.Panel.Partners.Providers.Queries
{
    public class GetProviderInfoForActiveRoutesQuery : IRequest<ProviderInfoForActiveRoutesDTOModel>
    {
        public int ProviderId { get; set; }
    }
}
