/*
 * An exchange rate rule with a title, separate client and provider rates that each have an
 * optional currency, and an active flag. It also has flags for applying it to clients and
 * providers, plus sets of linked clients, linked providers and change history rows.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class CurrencyExchangeRateRulesModel : ModifyDateTimeWithUserModel, IEntity
{
    #region Constructor
    public CurrencyExchangeRateRulesModel()
    {
        CurrencyExchangeRateRuleClients = new HashSet<CurrencyExchangeRateRuleClientsModel>();
        CurrencyExchangeRateRuleProviders = new HashSet<CurrencyExchangeRateRuleProvidersModel>();
        CurrencyExchangeRateRuleChangeHistories = new HashSet<CurrencyExchangeRateRuleChangeHistoriesModel>();
    }
    #endregion Constructor

    public string Title { get; set; }
    public decimal ClientExchangeRate { get; set; }
    public decimal ProviderExchangeRate { get; set; }
    public bool IsActive { get; set; }
    /// <summary>
    /// The two apply flags are independent, so a rule can cover clients, providers, both or
    /// neither. The two join sets below hold the specific clients and providers linked to it.
    /// </summary>
    public bool IsApplyClients { get; set; }
    public bool IsApplyProviders { get; set; }
    /// <summary>
    /// This is nullable, so a rule may have no provider currency. ClientCurrencyId below works the
    /// same way.
    /// </summary>
    public int? ProviderCurrencyId { get; set; }
    public CurrenciesModel ProviderCurrency { get; set; }

    public int? ClientCurrencyId { get; set; }
    public CurrenciesModel ClientCurrency { get; set; }

    public virtual ICollection<CurrencyExchangeRateRuleClientsModel> CurrencyExchangeRateRuleClients { get; set; }
    public virtual ICollection<CurrencyExchangeRateRuleProvidersModel> CurrencyExchangeRateRuleProviders { get; set; }
    public virtual ICollection<CurrencyExchangeRateRuleChangeHistoriesModel> CurrencyExchangeRateRuleChangeHistories { get; set; }
}
