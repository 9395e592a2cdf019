/*
 * One change-log entry for an exchange-rate rule, pairing old and new applied values for both the
 * provider side and the client side, with the two currency names, the time and the editor as text.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class CurrencyExchangeRateRuleChangeHistoriesDTOModel
    {
        public int Id { get; set; }
        public string NewAppliedProviderCurrencyValue { get; set; }
        public string OldAppliedProviderCurrencyValue { get; set; }
        public string NewAppliedClientCurrencyValue { get; set; }
        public string OldAppliedClientCurrencyValue { get; set; }
        public string ModDateTime { get; set; }
        public string ModUserFullName { get; set; }
        public string ClientCurrencyName { get; set; }
        public string ProviderCurrencyName { get; set; }
    }
}
