/*
 * Caches the currency list under "Currencies" with a one-minute expiry, so edits show after at
 * most a minute, on the next read that reloads it. A currency can be found by its numeric id or by
 * its code.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions;
using Application.Services.MemoryCache.Shared;
using Application.UseCases.Api.VairableDefinitions.Currencies.Queries;
using Domain.Enums;
using MediatR;

namespace Application.Services.MemoryCache.Api;

public class CurrenciesMemoryCache : ListMemoryCache<CurrenciesDTOModel>, ICurrenciesMemoryCache, IScoped
{
    public CurrenciesMemoryCache(IMemoryCachRepository<List<CurrenciesDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "Currencies";
    protected override IRequest<List<CurrenciesDTOModel>> LoadQuery => new GetCurrenciesListQuery();
    protected override TimeSpan? Expiry => TimeSpan.FromMinutes(1);

    /// <summary>
    /// Compares the enum's numeric value with Id, so CurrencyType values must equal currency ids.
    /// No match gives null.
    /// </summary>
    public async Task<CurrenciesDTOModel> Find(CurrencyType currencyType) => (await GetAll()).FirstOrDefault(c => c.Id == (int)currencyType);

    /// <summary>
    /// The code comparison is exact and case-sensitive, and no match gives null.
    /// </summary>
    public async Task<CurrenciesDTOModel> Find(string currencyCode) => (await GetAll()).FirstOrDefault(c => c.Code == currencyCode);
}
