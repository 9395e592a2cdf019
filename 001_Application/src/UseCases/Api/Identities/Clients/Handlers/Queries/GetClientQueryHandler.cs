/*
 * Loads one client by id as a DTO, with its currency and provider links. A missing client and an
 * inactive client both end in the same UnauthorizedException, so callers cannot tell the two cases
 * apart. The links are projected with the same ClientProviderDTOModelQueryBuilder used for the
 * full client list. Unlike that list, the API username and password hash are not copied onto this
 * DTO.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.VairableDefinitions;
using Application.Exceptions.Api;
using Application.UseCases.Api.Identities.Clients.Queries;
using Application.Utilities.Web;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Api.Identities.Clients.Handlers.Queries
{
    public class GetClientQueryHandler : IRequestHandler<GetClientQuery, ClientsDTOModel>
    {
        private readonly IRepository<ClientsModel> _clientsRepository;
        private readonly IRepository<ClientProvidersModel> _clientProvidersRepository;

        public GetClientQueryHandler(IRepository<ClientsModel> clientRepository, IRepository<ClientProvidersModel> clientProvidersRepository)
        {
            _clientsRepository = clientRepository;
            _clientProvidersRepository = clientProvidersRepository;
        }

        public async Task<ClientsDTOModel> Handle(GetClientQuery request, CancellationToken cancellationToken)
        {
            var client = await _clientsRepository.SingleOrDefaultAsync(c => c.Id == request.ClientId, c => c.Currency);
            // The exception is thrown with an empty message.
            if (client == null || !client.IsActive)
                throw new UnauthorizedException("");

            // The link query is only built here. It runs later, at ExecuteQuery, after the client
            // DTO is filled.
            IQueryable<ClientProvidersModel> clientProvidersQuery = _clientProvidersRepository.Where(c => c.ClientId == client.Id, c => c.Client.Currency, c => c.Provider.Currency, c => c.Provider.ProviderType);

            var clientDto = new ClientsDTOModel()
            {
                Id = client.Id,
                UseAlternativePNR = client.UseAlternativePNR,
                IsActive = client.IsActive,
                CreditLimit = client.CreditLimit,
                CreditLimitExpirationDate = client.CreditLimitExpirationDate,
                CreditAmount = client.CreditAmount,
                CurrencyId = client.CurrencyId,
                Timeout = client.Timeout,
                Currency = new CurrenciesDTOModel()
                {
                    Id = client.CurrencyId,
                    Code = client.Currency.Code,
                    ExchangeRate = client.Currency.ExchangeRate
                }
            };
            // A client with no provider links ends up with whatever empty result ExecuteQuery
            // returns for no rows.
            clientDto.ClientProviders = await _clientProvidersRepository.ExecuteQuery<ClientProvidersDTOModel>(ClientProviderDTOModelQueryBuilder.Build(clientProvidersQuery));
            return clientDto;
        }
    }
}
