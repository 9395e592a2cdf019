/*
 * Caches the exchange rate rules under their own key. Because the entry expires after one minute,
 * a changed rule reaches readers on the first GetAll after expiry, which reloads the whole list.
 * Update forces the reload at once.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules;
using Application.Services.MemoryCache.Shared;
using Application.UseCases.Api.VairableDefinitions.CurrencyExchangeRateRules.Queries;
using MediatR;

namespace Application.Services.MemoryCache.Api;

public class CurrencyExchangeRateRulesMemoryCache : ListMemoryCache<CurrencyExchangeRateRulesDTOModel>, ICurrencyExchangeRateRulesMemoryCache, IScoped
{
    public CurrencyExchangeRateRulesMemoryCache(IMemoryCachRepository<List<CurrencyExchangeRateRulesDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "CurrencyExchangeRateRules";
    protected override IRequest<List<CurrencyExchangeRateRulesDTOModel>> LoadQuery => new GetCurrencyExchangeRateRulesListQuery();
    protected override TimeSpan? Expiry => TimeSpan.FromMinutes(1);
}
