/*
 * Loads each active currency exchange rate rule together with its client and provider link rows
 * and maps them to DTOs. GetWhereAsync filters on IsActive and eagerly includes both link
 * collections. The mapping below then runs over the returned entities, so it only reads data this
 * one load brought back.
 */
using Application.DTOs.Api.VairableDefinitions;
using Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules;
using Application.UseCases.Api.VairableDefinitions.CurrencyExchangeRateRules.Queries;
using Domain.Models.VairableDefinitions;
using Application.Contracts.Persistence.Shared;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.CurrencyExchangeRateRules.Handlers.Queries;

public class GetCurrencyExchangeRateRulesListQueryHandler : IRequestHandler<GetCurrencyExchangeRateRulesListQuery, List<CurrencyExchangeRateRulesDTOModel>>
{
    private readonly IRepository<CurrencyExchangeRateRulesModel> _currencyExchangeRateRulesRepository;
    public GetCurrencyExchangeRateRulesListQueryHandler(IRepository<CurrencyExchangeRateRulesModel> currencyExchangeRateRulesRepository)
    {
        _currencyExchangeRateRulesRepository = currencyExchangeRateRulesRepository;
    }

    public async Task<List<CurrencyExchangeRateRulesDTOModel>> Handle(GetCurrencyExchangeRateRulesListQuery request, CancellationToken cancellationToken)
    {
        // Both include expressions matter, because the mapping reads
        // CurrencyExchangeRateRuleClients and CurrencyExchangeRateRuleProviders from these
        // entities; if an include is removed, that collection is not part of this load.
        var result = await _currencyExchangeRateRulesRepository
            .GetWhereAsync(c => c.IsActive,
            includeExpressions: [
            c => c.CurrencyExchangeRateRuleClients,
            c => c.CurrencyExchangeRateRuleProviders
            ]);

        // Each rule keeps its currency ids, exchange rates and the IsApplyClients and
        // IsApplyProviders flags as stored, while its link rows shrink to bare ids. For example, a
        // rule linked to clients 4 and 9 gets two client DTOs with ClientId 4 and 9.
        return result.Select(c => new CurrencyExchangeRateRulesDTOModel
        {
            ClientCurrencyId = c.ClientCurrencyId,
            ClientExchangeRate = c.ClientExchangeRate,
            Id = c.Id,
            IsApplyClients = c.IsApplyClients,
            IsApplyProviders = c.IsApplyProviders,
            ProviderCurrencyId = c.ProviderCurrencyId,
            ProviderExchangeRate = c.ProviderExchangeRate,

            CurrencyExchangeRateRuleClients = c.CurrencyExchangeRateRuleClients.Select(d => new CurrencyExchangeRateRuleClientsDTOModel
            {
                ClientId = d.ClientId
            })
            .ToList(),

            CurrencyExchangeRateRuleProviders = c.CurrencyExchangeRateRuleProviders.Select(d => new CurrencyExchangeRateRuleProvidersDTOModel
            {
                ProviderId = d.ProviderId
            })
            .ToList(),

        }).ToList();
    }
}
