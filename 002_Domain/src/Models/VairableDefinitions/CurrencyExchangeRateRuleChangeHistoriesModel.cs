/*
 * One recorded change to an exchange rate rule. It keeps old and new values for both the
 * provider-side and client-side rates, plus the time and the user.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Identities;

namespace Domain.Models.VairableDefinitions;

public class CurrencyExchangeRateRuleChangeHistoriesModel : IdentifierModel, IEntity
{
    public decimal OldProviderExchangeRate { get; set; }
    public decimal NewProviderExchangeRate { get; set; }
    public decimal OldClientExchangeRate { get; set; }
    public decimal NewClientExchangeRate { get; set; }
    public DateTime ModDateTime { get; set; }

    /// <summary>
    /// Points at the CurrencyExchangeRateRulesModel whose two rates are recorded here.
    /// </summary>
    public int CurrencyExchangeRateRuleId { get; set; }
    public virtual CurrencyExchangeRateRulesModel CurrencyExchangeRateRule { get; set; }

    public int ModUserId { get; set; }
    public virtual UsersModel ModUser { get; set; }
}
