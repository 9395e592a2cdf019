/*
 * Returns every active client as a DTO, each with its provider links attached. It runs exactly two
 * queries however many clients exist. One query projects active clients with their currency
 * fields. The other loads the provider links of all active clients through the shared
 * ClientProviderDTOModelQueryBuilder projection. The two result sets are then joined in memory on
 * ClientId.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.VairableDefinitions;
using Application.UseCases.Api.Identities.Clients.Queries;
using Application.Utilities.Web;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Api.Identities.Clients.Handlers.Queries
{
    internal class GetAllClientsListQueryHandler : IRequestHandler<GetAllClientsListQuery, List<ClientsDTOModel>>
    {
        private readonly IRepository<ClientsModel> _clientsRepository;
        private readonly IRepository<ClientProvidersModel> _clientProvidersRepository;

        public GetAllClientsListQueryHandler(IRepository<ClientsModel> clientsRepository, IRepository<ClientProvidersModel> clientProvidersRepository)
        {
            _clientsRepository = clientsRepository;
            _clientProvidersRepository = clientProvidersRepository;
        }

        public async Task<List<ClientsDTOModel>> Handle(GetAllClientsListQuery request, CancellationToken cancellationToken)
        {
            // The projection stays an IQueryable and only runs at ExecuteQuery. Currency is built
            // from the joined currency row, so each client's CurrencyId must reference an existing
            // currency.
            IQueryable<ClientsDTOModel> clientsQuery = _clientsRepository.Where(c => c.IsActive, c => c.Currency)
                .Select(c => new ClientsDTOModel()
                {
                    Id = c.Id,
                    Timeout = c.Timeout,
                    APIPasswordHash = c.APIPasswordHash,
                    APIUsername = c.APIUsername,
                    UseAlternativePNR = c.UseAlternativePNR,
                    CreditLimit = c.CreditLimit,
                    CreditLimitExpirationDate = c.CreditLimitExpirationDate,
                    CreditAmount = c.CreditAmount,
                    CurrencyId = c.CurrencyId,
                    IsActive = c.IsActive,
                    Currency = new CurrenciesDTOModel()
                    {
                        Id = c.CurrencyId,
                        ExchangeRate = c.Currency.ExchangeRate,
                        Code = c.Currency.Code
                    }
                });
            List<ClientsDTOModel> clients = await _clientsRepository.ExecuteQuery<ClientsDTOModel>(clientsQuery);

            // The Client.IsActive filter matches the client filter above, so the loaded links
            // belong to the same set of clients.
            IQueryable<ClientProvidersModel> clientProvidersQuery = _clientProvidersRepository.Where(c => c.Client.IsActive, c => c.Client.Currency, c => c.Provider.Currency, c => c.Provider.ProviderType);
            List<ClientProvidersDTOModel> clientProviders = await _clientProvidersRepository.ExecuteQuery<ClientProvidersDTOModel>(ClientProviderDTOModelQueryBuilder.Build(clientProvidersQuery));

            // The match is a linear scan of all links for each client. A client with no links gets
            // an empty list rather than null.
            foreach (var client in clients)
            {
                client.ClientProviders = clientProviders.Where(c => c.ClientId == client.Id).ToList();
            }
            return clients;
        }
    }
}
