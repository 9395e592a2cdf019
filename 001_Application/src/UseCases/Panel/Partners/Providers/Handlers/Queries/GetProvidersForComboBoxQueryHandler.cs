/*
 * Builds provider dropdown data grouped into active and inactive sections. It composes one query
 * from the repository, with an optional filter, a grouping by IsActive and a projection into
 * items. It then runs that query through ExecuteQuery and wraps the list in a successful result.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Domain.Models.Partners;
using MediatR;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Queries
{
    internal class GetProvidersForComboBoxQueryHandler : IRequestHandler<GetProvidersForComboBoxQuery, SysResult<List<ComboBoxItemGroups>>>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;

        public GetProvidersForComboBoxQueryHandler(IRepository<ProvidersModel> providersRepository)
        {
            _providersRepository = providersRepository;
        }

        public async Task<SysResult<List<ComboBoxItemGroups>>> Handle(GetProvidersForComboBoxQuery request, CancellationToken cancellationToken)
        {
            // The query is only being composed here; nothing reaches the store until ExecuteQuery
            // runs.
            var result = _providersRepository.SelectAllAsQuerable();

            // When requested, multi-currency providers are dropped before grouping, so they appear
            // in neither group.
            if (request.IsExcludeMultiCurrencyProvider)
                result = result.Where(c => !c.IsMultiCurrency);

            // Grouping by a bool gives at most two groups, and a state with no providers produces
            // no group at all. Ordering the keys descending puts true before false, so the active
            // group comes first.
            var providerGroupsQuery = result
                .GroupBy(c => c.IsActive)
                .OrderByDescending(c => c.Key)
                .Select(c => new ComboBoxItemGroups
                {
                    Title = c.Key ? SharedResources.Active : SharedResources.Deactive,
                    ComboBoxItems = c.Select(d => new ComboBoxItems()
                    {
                        Value = d.Id.ToString(),
                        Text = d.Name,
                        Data = d.IsMultiCurrency ? (-1).ToString() : d.CurrencyId.ToString()
                    }
                    )
                }
                );

            // This is where the composed query is run and turned into the list that is returned.
            var providerGroups = await _providersRepository.ExecuteQuery(providerGroupsQuery);
            return new SysResult<List<ComboBoxItemGroups>>()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = providerGroups
            };
        }
    }
}
