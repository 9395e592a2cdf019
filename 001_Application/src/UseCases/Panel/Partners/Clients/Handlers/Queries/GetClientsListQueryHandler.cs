/*
 * Builds the client grid as a projection over all clients together with their currency. Each row
 * shows the currency code, a localized Active or Deactive label, and the expiry date in the user's
 * time zone and calendar. The query is placed in the SysResult without being run, so it executes
 * only when the consumer enumerates it.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Queries
{
    internal class GetClientsListQueryHandler : IRequestHandler<GetClientsListQuery, SysResult>
    {
        #region Feilds

        private readonly Contracts.Persistence.Shared.IRepository<ClientsModel> _clientsRepository;
        private readonly Contracts.Application.Identities.Panel.ICurrentUserContext _currentUserContext;

        #endregion

        #region Constructor

        public GetClientsListQueryHandler(
            Contracts.Persistence.Shared.IRepository<ClientsModel> clientsRepository
            , Contracts.Application.Identities.Panel.ICurrentUserContext currentUserContext)
        {
            _clientsRepository = clientsRepository;
            _currentUserContext = currentUserContext;
        }

        #endregion

        #region Methods

        public async Task<SysResult> Handle(GetClientsListQuery request, CancellationToken cancellationToken)
        {
            // Currency is passed in and read for CurrencyName, which here holds the currency's
            // Code rather than its Name. The expiry uses '-' as the separator, unlike the '/' used
            // when reading a single client, and it becomes an empty string when unset.
            var result = _clientsRepository.SelectAllAsQuerable(c => c.Currency)
                .Select(c => new ClientsDTOModel
                {
                    Id = c.Id,
                    ClientName = c.Name,
                    CreditLimit = c.CreditLimit,
                    CreditAmount = c.CreditAmount,
                    CurrencyName = c.Currency.Code,
                    IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
                    Timeout = c.Timeout,
                    CreditLimitExpirationDate = c.CreditLimitExpirationDate.HasValue
                ? c.CreditLimitExpirationDate.Value
                .ToLocalDateTime(_currentUserContext.GetTimeZone())
                .ToDateShortFormatString(_currentUserContext.GetCalendarType(), "-"
                ) : ""
                });


            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = result
            };
        }

        #endregion
    }
}
