/*
 * Builds the provider grid query with display labels and status values for each row.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Domain.Models.Partners;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Queries
{
    internal class GetProvidersListQueryHandler : IRequestHandler<GetProvidersListQuery, SysResult>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;

        public GetProvidersListQueryHandler(IRepository<ProvidersModel> providersRepository)
        {
            _providersRepository = providersRepository;
        }

        public async Task<SysResult> Handle(GetProvidersListQuery request, CancellationToken cancellationToken)
        {
            // Currency is included for the currency code. Multi-currency rows show the
            // MultiCurrency label instead of a code.
            var final = _providersRepository.SelectAllAsQuerable(c => c.Currency)
                .Select(c => new ProvidersDTOModel
                {
                    Id = c.Id,
                    Name = c.Name,
                    CreditAmount = c.CreditAmount,
                    CurrencyName = c.IsMultiCurrency ? SharedResources.MultiCurrency : c.Currency.Code,
                    IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
                    IsAllowedToReserveName = c.IsAllowedToReserve ? SharedResources.Yes : SharedResources.No,
                    IsAllowedToReserve = c.IsAllowedToReserve.ToActiveStatus(),
                    IsActive = c.IsActive.ToActiveStatus(),
                    HasActiveRouteSyncName = c.HasActiveRouteSync ? SharedResources.Active : SharedResources.Deactive,
                    HasActiveRouteSync = c.HasActiveRouteSync.ToActiveStatus(),
                    IsSupportActiveRouteSync = c.ProviderType.IsSupportActiveRouteSync
                })
                .OrderBy(c => c.Id);

            // Value is the composed, ordered query, not a materialized list, so it is only run
            // when whoever reads Value enumerates it.
            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = final
            };
        }
    }
}
