/*
 * A flight search rule with a title, an active flag, an inclusion type and a flag for rules the
 * system added. It also has sets of linked clients, providers and prioritized route entries.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchRulesModel : ModifyDateTimeWithUserModel, IEntity
{
    #region Constructor
    public FlightSearchRulesModel()
    {
        // The three sets start empty. Unlike the output rule, this rule has no airline set.
        FlightSearchRuleClients = new HashSet<FlightSearchRuleClientsModel>();
        FlightSearchRuleProviders = new HashSet<FlightSearchRuleProvidersModel>();
        FlightSearchRuleOriginDestinations = new HashSet<FlightSearchRuleOriginDestinationsModel>();
    }
    #endregion Constructor

    public string Title { get; set; }
    public bool IsActive { get; set; }

    public int FlightRuleInclusionTypeId { get; set; }
    public virtual ConstDefinitions.FlightRuleInclusionTypesModel FlightRuleInclusionType { get; set; }

    /// <summary>
    /// Unlike FlightSearchOutputRulesModel, this rule has this flag but no flight type or
    /// reverse-route flag.
    /// </summary>
    public bool IsAddedBySystem { get; set; }

    public virtual ICollection<FlightSearchRuleClientsModel> FlightSearchRuleClients { get; set; }
    public virtual ICollection<FlightSearchRuleProvidersModel> FlightSearchRuleProviders { get; set; }
    public virtual ICollection<FlightSearchRuleOriginDestinationsModel> FlightSearchRuleOriginDestinations { get; set; }
}
