/*
 * A join row that assigns one exchange rate rule to one provider. The rule collects these as
 * CurrencyExchangeRateRuleProviders.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class CurrencyExchangeRateRuleProvidersModel : IdentifierModel, IEntity
{
    public virtual ProvidersModel Provider { get; set; }
    public int ProviderId { get; set; }

    public int CurrencyExchangeRateRuleId { get; set; }
    public virtual CurrencyExchangeRateRulesModel CurrencyExchangeRateRule { get; set; }
}
