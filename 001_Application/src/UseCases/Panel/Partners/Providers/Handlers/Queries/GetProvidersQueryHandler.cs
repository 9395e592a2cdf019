/*
 * Loads one provider by id and maps it into the detail DTO used for viewing and editing. Display
 * text is localized: yes or no and active or deactive labels come from shared resources. The last
 * token time is converted into the current user's calendar and time zone.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Domain.Models.Partners;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Queries
{
    public class GetProvidersQueryHandler : IRequestHandler<GetProvidersQuery, SysResult<ProvidersDTOModel>>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetProvidersQueryHandler(IRepository<ProvidersModel> providersRepository, ICurrentUserContext currentUserContext)
        {
            _providersRepository = providersRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<ProvidersDTOModel>> Handle(GetProvidersQuery request, CancellationToken cancellationToken)
        {
            // Currency and ProviderType are included because the DTO reads Currency.Code and
            // ProviderType.IsSupportActiveRouteSync. When no row matches Id, provider is null and
            // a not-found error is raised.
            var provider = await _providersRepository.SingleOrDefaultAsync(c => c.Id == request.Id, c => c.Currency, c => c.ProviderType);

            // Stops with the not-found error before any mapping, so the property reads below can
            // assume a provider.
            provider.MustNotNull(SharedResources.DataWasNotFound);

            // Both raw flags, converted through ToActiveStatus, and readable labels are filled in,
            // so the DTO serves both form fields and display text.
            var dtoProvider = new ProvidersDTOModel
            {
                Id = provider.Id,
                URL = provider.URL,
                Name = provider.Name,
                APIKey = provider.APIKey,
                Comment = provider.Comment,
                AgencyCode = provider.AgencyCode,
                LastTokenReceivedDateTime = provider.LastTokenReceivedDateTime.HasValue ? provider.LastTokenReceivedDateTime.Value.ToLocalDateTimeShortFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/") : "---",
                CurrencyId = provider.CurrencyId,
                IsMultiCurrency = provider.IsMultiCurrency.ToActiveStatus(),
                ProviderTypeId = provider.ProviderTypeId,
                Password = provider.Password,
                CurrencyName = provider.Currency.Code,
                IsMultiCurrencyName = provider.IsMultiCurrency ? SharedResources.Yes : SharedResources.No,
                IsActive = provider.IsActive.ToActiveStatus(),
                IsAllowedToReserve = provider.IsAllowedToReserve.ToActiveStatus(),
                CreditAmount = provider.CreditAmount,
                Username = provider.Username,
                IsAllowedToReserveName = provider.IsAllowedToReserve ? SharedResources.Yes : SharedResources.No,
                IsActiveName = provider.IsActive ? SharedResources.Active : SharedResources.Deactive,
                HasActiveRouteSync = provider.HasActiveRouteSync.ToActiveStatus(),
                IsSupportActiveRouteSync = provider.ProviderType.IsSupportActiveRouteSync
            };

            return new SysResult<ProvidersDTOModel>()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = dtoProvider
            };
        }
    }

}
