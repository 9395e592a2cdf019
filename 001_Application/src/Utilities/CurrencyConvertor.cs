/*
 * Converts amounts between currencies by going through Lira: an amount in another currency is
 * multiplied by its exchange rate to reach Lira, and a Lira amount is divided by the target
 * currency's rate. Rates come from the currency memory cache by default, or from the currencies
 * repository after ChangeReadSourceType(Database). The read source is instance state, so the
 * switch lasts for this instance's lifetime and affects every later call on it. A non-zero
 * override rate skips the lookup. Each result is passed through MathProvider.RoundUp to two places
 * once, at the end.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Utilities.Shared;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Domain.Models.VairableDefinitions;
using Domain.Enums;
using System.Threading.Tasks;

namespace Application.Utilities
{
    public class CurrencyConvertor : IScoped, ICurrencyConvertor
    {
        private readonly ICurrenciesMemoryCache _currenciesMemoryCache;
        private readonly IRepository<CurrenciesModel> _currenciesRepository;
        private CurrencyConvertorReadSource _currencyConvertorReadSource;

        public CurrencyConvertor(
            ICurrenciesMemoryCache currenciesMemoryCache,
            IRepository<CurrenciesModel> currenciesRepository)
        {
            _currenciesMemoryCache = currenciesMemoryCache;
            _currenciesRepository = currenciesRepository;

            _currencyConvertorReadSource = CurrencyConvertorReadSource.InMemory;
        }
        public void ChangeReadSourceType(CurrencyConvertorReadSource currencyConvertorReadSource)
        {
            _currencyConvertorReadSource = currencyConvertorReadSource;
        }

        public async Task<decimal> Convert(decimal amount, CurrencyType sourceCurrencyType, CurrencyType destnationCurrencyType, decimal overwriteSourceExchangeRate = 0, decimal overwriteDestinationExchangeRate = 0)
        {
            // Equal currencies need no rate, so both override rates are ignored here.
            if (destnationCurrencyType == sourceCurrencyType)
            {
                return MathProvider.RoundUp(amount, 2);
            }
            else if (destnationCurrencyType == CurrencyType.Lira)
            {
                return MathProvider.RoundUp(await ConvertOtherToLira(amount, sourceCurrencyType, overwriteSourceExchangeRate), 2);
            }
            else if (sourceCurrencyType == CurrencyType.Lira)
            {
                return MathProvider.RoundUp(await ConvertLiraToOther(amount, destnationCurrencyType, overwriteDestinationExchangeRate), 2);
            }
            else
            {
                // For example, 100 units at a source rate of 30 give 3000 Lira, and a target rate
                // of 20 then gives 150; the intermediate Lira amount is not rounded.
                var currencyInLira = await ConvertOtherToLira(amount, sourceCurrencyType, overwriteSourceExchangeRate);
                return MathProvider.RoundUp(await ConvertLiraToOther(currencyInLira, destnationCurrencyType, overwriteDestinationExchangeRate), 2);
            }
        }
        private async Task<decimal> ConvertOtherToLira(decimal amount, CurrencyType sourceCurrencyType, decimal overwriteExchangeRate)
        {
            // Zero means "no override", so a rate of zero cannot be forced through this parameter.
            if (overwriteExchangeRate == decimal.Zero)
            {
                if (_currencyConvertorReadSource == CurrencyConvertorReadSource.Database)
                {
                    // The row is found by matching the currency enum's integer value against the
                    // Id column.
                    return amount * (await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == (int)sourceCurrencyType)).ExchangeRate;
                }
                else
                {
                    return amount * (await _currenciesMemoryCache.Find(sourceCurrencyType)).ExchangeRate;
                }
            }
            else
            {
                return amount * overwriteExchangeRate;
            }
        }
        private async Task<decimal> ConvertLiraToOther(decimal amount, CurrencyType destnationCurrencyType, decimal overwriteExchangeRate)
        {
            if (overwriteExchangeRate == decimal.Zero)
            {
                if (_currencyConvertorReadSource == CurrencyConvertorReadSource.Database)
                {
                    // A stored rate of zero makes decimal division throw DivideByZeroException.
                    return amount / (await _currenciesRepository.SingleOrDefaultAsync(c => c.Id == (int)destnationCurrencyType)).ExchangeRate;
                }
                else
                {
                    return amount / (await _currenciesMemoryCache.Find(destnationCurrencyType)).ExchangeRate;
                }
            }
            else
            {
                return amount / overwriteExchangeRate;
            }
        }
    }
}
