/*
 * A join row that assigns one exchange rate rule to one client. A rule holds many of these in
 * CurrencyExchangeRateRuleClients.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class CurrencyExchangeRateRuleClientsModel : IdentifierModel, IEntity
{
    public int ClientId { get; set; }
    public virtual ClientsModel Client { get; set; }

    public int CurrencyExchangeRateRuleId { get; set; }
    public virtual CurrencyExchangeRateRulesModel CurrencyExchangeRateRule { get; set; }
}
