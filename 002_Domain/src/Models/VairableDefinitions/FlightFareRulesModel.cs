/*
 * A flight fare rule with a title and Inx, optional request and flight date windows, and separate
 * adult, child and infant values in one currency. It also has three type links and sets of linked
 * providers, route entries, clients and airlines.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class FlightFareRulesModel : ModifyDateTimeWithUserModel, IEntity
{
    #region Constructor
    public FlightFareRulesModel()
    {
        // All four sets start empty, so a new rule has no null collection.
        FlightFareRuleProviders = new HashSet<FlightFareRuleProvidersModel>();
        FlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
        FlightFareRuleClients = new HashSet<FlightFareRuleClientsModel>();
        FlightFareRuleAirlines = new HashSet<FlightFareRuleAirlinesModel>();
    }
    #endregion Constructor

    public string Title { get; set; }
    public int Inx { get; set; }

    /// <summary>
    /// All four date bounds are nullable, so either end of either window can be left unset.
    /// </summary>
    public DateTime? RequestDateFrom { get; set; }
    public DateTime? RequestDateTo { get; set; }
    public DateTime? FlightDateFrom { get; set; }
    public DateTime? FlightDateTo { get; set; }
    /// <summary>
    /// The three values are kept apart by passenger type and are held in the currency that
    /// CurrencyId points to.
    /// </summary>
    public decimal AdultValue { get; set; }
    public decimal ChildValue { get; set; }
    public decimal InfantValue { get; set; }
    public bool IsActive { get; set; }
    public int FlightFareRuleCalculationMethodTypeId { get; set; }
    public virtual Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel FlightFareRuleCalculationMethodType { get; set; }
    public int FlightFareRuleTypeId { get; set; }
    public virtual ConstDefinitions.FlightFareRuleTypesModel FlightFareRuleType { get; set; }
    public int FlightFareRuleCalculationTypeId { get; set; }
    public virtual ConstDefinitions.FlightFareRuleCalculationTypesModel FlightFareRuleCalculationType { get; set; }
    public int CurrencyId { get; set; }
    public virtual CurrenciesModel Currency { get; set; }

    public virtual ICollection<FlightFareRuleProvidersModel> FlightFareRuleProviders { get; set; }
    public virtual ICollection<FlightFareRuleOriginDestinationsModel> FlightFareRuleOriginDestinations { get; set; }
    public virtual ICollection<FlightFareRuleClientsModel> FlightFareRuleClients { get; set; }
    public virtual ICollection<FlightFareRuleAirlinesModel> FlightFareRuleAirlines { get; set; }
}
