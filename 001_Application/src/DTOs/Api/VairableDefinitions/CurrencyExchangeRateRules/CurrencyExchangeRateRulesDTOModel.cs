/*
 * An exchange rate rule with separate client and provider rates and optional currency ids; the
 * IsApplyClients and IsApplyProviders flags sit beside lists of the client and provider ids it
 * covers.
 */
namespace Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules
{
    public class CurrencyExchangeRateRulesDTOModel
    {
        public int Id { get; set; }
        public bool IsApplyClients { get; set; }
        public bool IsApplyProviders { get; set; }
        public int? ClientCurrencyId { get; set; }
        public int? ProviderCurrencyId { get; set; }
        public decimal ClientExchangeRate { get; set; }
        public decimal ProviderExchangeRate { get; set; }
        /// <summary>
        /// Declared nullable yet given null!, which is simply null.
        /// </summary>
        public List<CurrencyExchangeRateRuleProvidersDTOModel>? CurrencyExchangeRateRuleProviders { get; set; } = null!;
        public List<CurrencyExchangeRateRuleClientsDTOModel>? CurrencyExchangeRateRuleClients { get; set; } = null!;
    }
}
