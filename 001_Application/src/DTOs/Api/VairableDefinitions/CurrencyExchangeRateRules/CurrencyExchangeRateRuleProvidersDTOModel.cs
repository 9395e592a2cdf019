/*
 * Ties an exchange rate rule to one provider by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules
{
    public class CurrencyExchangeRateRuleProvidersDTOModel
    {
        public int ProviderId { get; set; }
    }
}
