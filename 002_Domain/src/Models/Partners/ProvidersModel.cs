/*
 * A provider record that holds its type, its reservation and route-sync flags, API connection
 * fields, and a credit amount in one currency. It also collects the credits, flight proposals,
 * client links, fare rule links, exchange rate rule links and temporary requests that refer to it.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.VairableDefinitions;

namespace Domain.Models.Partners;

public class ProvidersModel : ModifyDateTimeWithUserModel, IEntity
{
    #region Constructor
    public ProvidersModel()
    {
        // All six collections start empty, so a new provider has no null collection until a caller
        // replaces one.
        ProviderCredits = new HashSet<ProviderCreditsModel>();
        RequestFlightProposals = new HashSet<Bookings.RequestFlightProposalsModel>();
        ClientProviders = new HashSet<ClientProvidersModel>();
        FlightFareRuleProviders = new HashSet<FlightFareRuleProvidersModel>();
        CurrencyExchangeRateRuleProviders = new HashSet<CurrencyExchangeRateRuleProvidersModel>();

        TempRequests = new HashSet<Bookings.TempRequestsModel>();
    }
    #endregion Constructor

    public int ProviderTypeId { get; set; }
    public virtual ConstDefinitions.ProviderTypesModel ProviderType { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// This flag covers the whole provider. Each ClientProvidersModel link carries its own
    /// IsAllowedToReserve as well.
    /// </summary>
    public bool IsAllowedToReserve { get; set; }
    public bool HasActiveRouteSync { get; set; }

    // API
    public string URL { get; set; }
    public string AgencyCode { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string APIKey { get; set; }

    //Flight Provider API
    public bool? Option1 { get; set; }
    /// <summary>
    /// Like Option1, this is nullable, so null is a third state beside true and false.
    /// </summary>
    public bool? Option2 { get; set; }

    /// <summary>
    /// This is null until a token time has been recorded.
    /// </summary>
    public DateTime? LastTokenReceivedDateTime { get; set; }

    public decimal CreditAmount { get; set; }
    /// <summary>
    /// The record stores this flag alongside the single CurrencyId link below.
    /// </summary>
    public bool IsMultiCurrency { get; set; }
    public int CurrencyId { get; set; }
    public virtual VairableDefinitions.CurrenciesModel Currency { get; set; }

    public string Comment { get; set; }
    public bool IsActive { get; set; }

    public ICollection<ProviderCreditsModel> ProviderCredits { get; set; }
    public ICollection<Bookings.RequestFlightProposalsModel> RequestFlightProposals { get; set; }
    public virtual ICollection<ClientProvidersModel> ClientProviders { get; set; }
    public virtual ICollection<FlightFareRuleProvidersModel> FlightFareRuleProviders { get; set; }
    public virtual ICollection<CurrencyExchangeRateRuleProvidersModel> CurrencyExchangeRateRuleProviders { get; set; }
    public virtual ICollection<Bookings.TempRequestsModel> TempRequests { get; set; }
}
