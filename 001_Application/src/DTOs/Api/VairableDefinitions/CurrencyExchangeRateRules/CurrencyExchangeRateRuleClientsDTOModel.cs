/*
 * Ties an exchange rate rule to one client by id.
 */
namespace Application.DTOs.Api.VairableDefinitions.CurrencyExchangeRateRules
{
    public class CurrencyExchangeRateRuleClientsDTOModel
    {
        public int ClientId { get; set; }
    }
}
