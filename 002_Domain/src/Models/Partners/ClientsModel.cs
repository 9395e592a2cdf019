/*
 * A client account that holds a name, API login fields with the password stored as a hash, and a
 * credit amount and limit in one currency. It also holds the sets of users, credits, requests,
 * provider links, exchange rate rule links and temporary requests that point at it.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Identities;
using Domain.Models.VairableDefinitions;

namespace Domain.Models.Partners;

public class ClientsModel : ModifyDateTimeWithUserModel, IEntity
{
    #region Constructor
    public ClientsModel()
    {
        // Every collection is created as an empty set, so a new client can be added to or counted
        // without a null check.
        ClientCredits = new HashSet<ClientCreditsModel>();
        ClientProviders = new HashSet<ClientProvidersModel>();
        Requests = new HashSet<Bookings.RequestsModel>();
        CurrencyExchangeRateRuleClients = new HashSet<CurrencyExchangeRateRuleClientsModel>();

        Users = new HashSet<UsersModel>();
        TempRequests = new HashSet<Bookings.TempRequestsModel>();
    }
    #endregion Constructor

    public string Name { get; set; }
    public string APIUsername { get; set; }
    public string APIPasswordHash { get; set; }
    public decimal CreditAmount { get; set; }
    public int CurrencyId { get; set; }
    public decimal CreditLimit { get; set; }
    /// <summary>
    /// This is nullable, so a limit can exist with no expiration date set.
    /// </summary>
    public DateTime? CreditLimitExpirationDate { get; set; }
    public virtual VairableDefinitions.CurrenciesModel Currency { get; set; }
    public bool UseAlternativePNR { get; set; }
    public string Comment { get; set; }
    public bool IsActive { get; set; }
    public double Timeout { get; set; }

    public virtual ICollection<UsersModel> Users { get; set; }
    /// <summary>
    /// ClientCredits and Requests are not declared virtual, unlike the other collections.
    /// </summary>
    public ICollection<ClientCreditsModel> ClientCredits { get; set; }
    public ICollection<Bookings.RequestsModel> Requests { get; set; }
    public virtual ICollection<ClientProvidersModel> ClientProviders { get; set; }
    public virtual ICollection<CurrencyExchangeRateRuleClientsModel> CurrencyExchangeRateRuleClients { get; set; }
    public virtual ICollection<Bookings.TempRequestsModel> TempRequests { get; set; }
}
