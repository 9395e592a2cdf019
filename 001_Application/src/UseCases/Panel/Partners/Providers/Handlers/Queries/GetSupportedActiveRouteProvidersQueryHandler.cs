/*
 * Returns the ids of providers that currently take part in active route syncing.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Domain.Models.Partners;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Queries
{
    internal class GetSupportedActiveRouteProvidersQueryHandler : IRequestHandler<GetSupportedActiveRouteProviderIdsQuery, List<int>>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;

        public GetSupportedActiveRouteProvidersQueryHandler(IRepository<ProvidersModel> providersRepository)
        {
            _providersRepository = providersRepository;
        }

        public async Task<List<int>> Handle(GetSupportedActiveRouteProviderIdsQuery request, CancellationToken cancellationToken)
        {
            // A provider qualifies only when all three hold: it is active, its type supports sync,
            // and sync is switched on for it. Example: an active provider whose type supports sync
            // but whose HasActiveRouteSync is false is left out. The Select keeps only ids, and
            // ExecuteQuery runs the query and returns them as a list.
            var final = _providersRepository.Where(c => c.IsActive && c.ProviderType.IsSupportActiveRouteSync && c.HasActiveRouteSync).Select(c => c.Id);
            return await _providersRepository.ExecuteQuery(final);
        }
    }
}
