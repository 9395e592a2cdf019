/*
 * A currency that holds a code, a symbol, a name, an exchange rate and the IsBiggerThanLira flag.
 * It also holds inverse collections of the clients, providers, fare rules, proposals, fare rule
 * rows, refunds, extra services and history rows that refer to it.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Partners;

namespace Domain.Models.VairableDefinitions;

public class CurrenciesModel : ModifyDateTimeWithUserModel, IEntity
{
    /// <summary>
    /// Creates all twelve collections empty, so none of them is null on a new instance.
    /// </summary>
    public CurrenciesModel()
    {
        Clients = new HashSet<ClientsModel>();
        Providers = new HashSet<ProvidersModel>();
        FlightFareRules = new HashSet<FlightFareRulesModel>();
        // Proposals refer to a currency in two roles, provider and client, so each role has its
        // own set. Refunds and extra services below are split the same way.
        RequestFlightProposals_Provider = new HashSet<Bookings.RequestFlightProposalsModel>();
        RequestFlightProposals_Client = new HashSet<Bookings.RequestFlightProposalsModel>();
        CurrencyChangeHistories = new HashSet<CurrencyChangeHistoriesModel>();
        RequestFlightProposalFareRules = new HashSet<Bookings.RequestFlightProposalFareRulesModel>();
        RequestFlightProposalGroupFareRules = new HashSet<Bookings.RequestFlightProposalGroupFareRulesModel>();
        Client_RequestRefunds = new HashSet<Bookings.RequestRefundsModel>();
        Provider_RequestRefunds = new HashSet<Bookings.RequestRefundsModel>();
        Client_RequestExtraServices = new HashSet<Bookings.RequestExtraServicesModel>();
        Provider_RequestExtraServices = new HashSet<Bookings.RequestExtraServicesModel>();
    }

    public string Code { get; set; }
    public string Symbol { get; set; }
    public bool IsBiggerThanLira { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// CurrencyChangeHistoriesModel rows pair an old and a new value of this rate with a time and a
    /// user.
    /// </summary>
    public decimal ExchangeRate { get; set; }
    public virtual ICollection<ClientsModel> Clients { get; set; }
    public virtual ICollection<ProvidersModel> Providers { get; set; }
    public virtual ICollection<FlightFareRulesModel> FlightFareRules { get; set; }
    public virtual ICollection<Bookings.RequestFlightProposalsModel> RequestFlightProposals_Provider { get; set; }
    public virtual ICollection<Bookings.RequestFlightProposalsModel> RequestFlightProposals_Client { get; set; }
    /// <summary>
    /// These are the history rows of old and new exchange rates for this currency.
    /// </summary>
    public virtual ICollection<CurrencyChangeHistoriesModel> CurrencyChangeHistories { get; set; }
    public virtual ICollection<Bookings.RequestFlightProposalFareRulesModel> RequestFlightProposalFareRules { get; set; }
    public virtual ICollection<Bookings.RequestFlightProposalGroupFareRulesModel> RequestFlightProposalGroupFareRules { get; set; }
    public virtual ICollection<Bookings.RequestRefundsModel> Client_RequestRefunds { get; set; }
    public virtual ICollection<Bookings.RequestRefundsModel> Provider_RequestRefunds { get; set; }
    public virtual ICollection<Bookings.RequestExtraServicesModel> Client_RequestExtraServices { get; set; }
    public virtual ICollection<Bookings.RequestExtraServicesModel> Provider_RequestExtraServices { get; set; }
}
