/*
 * Cache contract for currency records. A currency can be found by its CurrencyType enum value or
 * by its currency code string; all of them can also be listed, and there is an argument-less
 * Update.
 */
using Application.DTOs.Api.VairableDefinitions;
using Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Api
{
    public interface ICurrenciesMemoryCache
    {
        public Task<CurrenciesDTOModel> Find(CurrencyType currencyType);
        public Task<CurrenciesDTOModel> Find(string currencyCode);
        public Task<List<CurrenciesDTOModel>> GetAll();
        public Task Update();
    }
}
