/*
 * Loads one client with its currency and maps it to a ClientsDTOModel. The expiry is converted to
 * the user's local time and written with '/' in the user's calendar. That matches the separator
 * the create and update handlers parse. IsActive goes through ToActiveStatus, while the update
 * handler reads it back with ToBoolean.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Queries;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Queries
{
    public class GetClientsQueryHandler : IRequestHandler<GetClientsQuery, SysResult<ClientsDTOModel>>
    {
        #region Fields
        private readonly Contracts.Persistence.Shared.IRepository<Domain.Models.Partners.ClientsModel> _clientRepository;
        private readonly Contracts.Application.Identities.Panel.ICurrentUserContext _currentUserContext;
        #endregion

        #region Constructor
        public GetClientsQueryHandler(IRepository<Domain.Models.Partners.ClientsModel> clientRepository, ICurrentUserContext currentUserContext)
        {
            _clientRepository = clientRepository;
            _currentUserContext = currentUserContext;
        }
        #endregion

        #region Methods
        public async Task<SysResult<ClientsDTOModel>> Handle(GetClientsQuery request, CancellationToken cancellationToken)
        {
            // Currency is requested together with the client because CurrencyId and CurrencyName
            // are read from it below.
            var entity = await _clientRepository
                .SingleOrDefaultAsync(c => c.Id == request.Id, c => c.Currency);
            
            // CurrencyName holds the currency's Name here, while the list handler shows its Code.
            // The expiry becomes an empty string when no date is stored.
            var createDTOModel = new ClientsDTOModel
            {
                Id = entity!.Id,
                ClientName = entity.Name,
                CurrencyId = entity.Currency.Id,
                CurrencyName = entity.Currency.Name,
                APIUsername = entity.APIUsername,
                CreditAmount = entity.CreditAmount,
                CreditLimit = entity.CreditLimit,
                CreditLimitExpirationDate = entity.CreditLimitExpirationDate != null
                    ? entity.CreditLimitExpirationDate.Value
                    .ToLocalDateTime(_currentUserContext.GetTimeZone())
                    .ToDateShortFormatString(_currentUserContext.GetCalendarType(), "/")
                    : string.Empty,
                IsActive = entity.IsActive.ToActiveStatus(),
                Comment = entity.Comment,
                Timeout = entity.Timeout,
            };

            return new SysResult<ClientsDTOModel>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = createDTOModel
            };
        }
        #endregion
    }
}
