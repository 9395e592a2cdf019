/*
 * Filter criteria for the exchange-rate rule list: title text plus provider, client and status
 * ids.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class CurrencyExchangeRateRuleFilterDTOModel
    {
        public string Title { get; set; }
        public int ProviderId { get; set; }
        public int ClientId { get; set; }
        public int Status { get; set; }
    }
}
