/*
 * Loads one currency exchange rate rule by id with its two currencies and its provider and client
 * links, looks up the linked names, and maps everything into a DTO returned in a successful
 * SysResult. The client fields and the provider fields are each filled only when that side's apply
 * flag is set; otherwise they get an empty list, zero or an empty string. A missing rule goes to
 * MustNotNull before any name lookups run.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Queries;
using Application.Utilities;
using Domain.Models.Partners;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Handlers.Queries;

public class GetCurrencyExchangeRateRulesQueryHandler(
    IRepository<CurrencyExchangeRateRulesModel> repository,
    IRepository<ProvidersModel> providersRepository,
    IRepository<ClientsModel> clientsRepository)
    : IRequestHandler<GetCurrencyExchangeRateRulesQuery, SysResult<CurrencyExchangeRateRulesDTOModel>>
{
    private readonly IRepository<CurrencyExchangeRateRulesModel> _repository = repository;
    private readonly IRepository<ProvidersModel> _providersRepository = providersRepository;
    private readonly IRepository<ClientsModel> _clientsRepository = clientsRepository;

    public async Task<SysResult<CurrencyExchangeRateRulesDTOModel>> Handle(GetCurrencyExchangeRateRulesQuery request,
        CancellationToken cancellationToken)
    {
        // The include expressions load both currency records and both link collections, which the
        // mapping below reads through null-forgiving access.
        CurrencyExchangeRateRulesModel? item = await _repository.SingleOrDefaultAsync(c => c.Id == request.Id,
            c => c.ClientCurrency, c => c.ProviderCurrency, c => c.CurrencyExchangeRateRuleProviders,
            c => c.CurrencyExchangeRateRuleClients);

        item.MustNotNull(SharedResources.DataWasNotFound);

        // The filter reads each client's own link collection, so it returns every client that has
        // any rule link, not just this rule's. Names are then read from the dictionary by id.
        List<ClientsModel> clients =
            await _clientsRepository.GetWhereAsync(c => c.CurrencyExchangeRateRuleClients.Select(c => c.ClientId)
                .Contains(c.Id));
        // Indexing this dictionary below throws KeyNotFoundException if a linked client id has no
        // matching client record.
        var clientsDictionary = clients.ToDictionary(c => c.Id, c => c.Name);

        List<ProvidersModel> providers =
            await _providersRepository.GetWhereAsync(c =>
                c.CurrencyExchangeRateRuleProviders.Select(c => c.ProviderId).Contains(c.Id));
        // The provider lookup works the same way as the client lookup above.
        var providersDictionary = providers.ToDictionary(c => c.Id, c => c.Name);

        // For example, with IsApplyClients false and IsApplyProviders true, Clients is empty,
        // ClientCurrencyId is 0, ClientCurrencyValue is zero and ClientCurrencyCode is empty. The
        // provider side uses ProviderCurrencyId, and its value comes from ExchangeRateCalculator
        // using the currency's IsBiggerThanLira flag and the stored rate. The apply flag implies
        // the currency id and currency are set.
        var data = new CurrencyExchangeRateRulesDTOModel
        {
            Id = item.Id,
            IsActive = item.IsActive.ToActiveStatus(),
            Title = item.Title,

            IsApplyProviders = item.IsApplyProviders,
            IsApplyClients = item.IsApplyClients,

            Providers = item.IsApplyProviders
                ? item.CurrencyExchangeRateRuleProviders.Select(c => new ProviderNameDTOModel
                {
                    ProviderId = c.ProviderId,
                    ProviderName = providersDictionary[c.ProviderId]
                }).ToList()
                : [],

            Clients = item.IsApplyClients
                ? item.CurrencyExchangeRateRuleClients.Select(c => new ClientNameDTOModel
                {
                    ClientId = c.ClientId,
                    ClientName = clientsDictionary[c.ClientId]
                }).ToList()
                : [],

            ClientCurrencyId = item.IsApplyClients ? item.ClientCurrencyId!.Value : 0,
            ClientCurrencyValue = item.IsApplyClients
                ? ExchangeRateCalculator.GetAppliedCurrencyValue(item.ClientCurrency!.IsBiggerThanLira,
                    item.ClientExchangeRate)
                : decimal.Zero,
            ClientCurrencyIsBiggerThanLira = item.IsApplyClients && item.ClientCurrency!.IsBiggerThanLira,
            ClientCurrencyCode = item.IsApplyClients ? item.ClientCurrency!.Code : string.Empty,

            ProviderCurrencyId = item.IsApplyProviders ? item.ProviderCurrencyId!.Value : 0,
            ProviderCurrencyValue = item.IsApplyProviders
                ? ExchangeRateCalculator.GetAppliedCurrencyValue(item.ProviderCurrency!.IsBiggerThanLira,
                    item.ProviderExchangeRate)
                : decimal.Zero,
            ProviderCurrencyIsBiggerThanLira = item.IsApplyProviders && item.ProviderCurrency!.IsBiggerThanLira,
            ProviderCurrencyCode = item.IsApplyProviders ? item.ProviderCurrency!.Code : string.Empty,
        };

        // These flags are true whenever the list is empty. That happens when the side is not
        // applied, or when it is applied but has no linked entries.
        data.IsApplyToSelectedCurrencyTypeClients = !data.Clients.Any();
        data.IsApplyToSelectedCurrencyTypeProviders = !data.Providers.Any();

        // The result always reports success, because the not-found case is handled earlier by
        // MustNotNull.
        var result = new SysResult<CurrencyExchangeRateRulesDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = data
        };

        return result;
    }
}
