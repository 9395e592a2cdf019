/*
 * A flight search output rule with a title, an active flag, a reverse-route flag, a flight type
 * and an inclusion type. It also has sets of linked clients, providers, airlines and route
 * entries.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchOutputRulesModel : ModifyDateTimeWithUserModel, IEntity
{
    #region Constructor
    public FlightSearchOutputRulesModel()
    {
        // All four sets start empty, so a new rule can be filled without null checks.
        FlightSearchOutputRuleClients = new HashSet<FlightSearchOutputRuleClientsModel>();
        FlightSearchOutputRuleProviders = new HashSet<FlightSearchOutputRuleProvidersModel>();
        FlightSearchOutputRuleAirlines = new HashSet<FlightSearchOutputRuleAirlinesModel>();
        FlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
    }
    #endregion Constructor

    public string Title { get; set; }
    public bool IsReverseRouteIncluded { get; set; }
    public bool IsActive { get; set; }
    public int FlightTypeId { get; set; }
    public virtual Models.ConstDefinitions.FlightTypesModel FlightType { get; set; }

    /// <summary>
    /// This points to the same ConstDefinitions inclusion type table that FlightSearchRulesModel
    /// uses.
    /// </summary>
    public int FlightRuleInclusionTypeId { get; set; }
    public virtual ConstDefinitions.FlightRuleInclusionTypesModel FlightRuleInclusionType { get; set; }

    public virtual ICollection<FlightSearchOutputRuleClientsModel> FlightSearchOutputRuleClients { get; set; }
    public virtual ICollection<FlightSearchOutputRuleProvidersModel> FlightSearchOutputRuleProviders { get; set; }
    public virtual ICollection<FlightSearchOutputRuleAirlinesModel> FlightSearchOutputRuleAirlines { get; set; }
    public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> FlightSearchOutputRuleOriginDestinations { get; set; }
}
