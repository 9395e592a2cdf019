/*
 * Cache contract that exposes all currency exchange rate rules as one list, with an argument-less
 * Update.
 */
using Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Api
{
    public interface ICurrencyExchangeRateRulesMemoryCache
    {
        public Task<List<CurrencyExchangeRateRulesDTOModel>> GetAll();
        public Task Update();
    }
}
