/*
 * Lookup of fare rule types shared by three kinds of rule: fare rule definitions, proposal-level
 * fare rules and proposal-group fare rules. Each kind has its own inverse collection, and the
 * constructor starts all three empty, so related rows can be added to a new type without null
 * checks.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class FlightFareRuleTypesModel : IdentifierModel, Contracts.IEntity
    {
        public FlightFareRuleTypesModel()
        {
            FlightFareRules = new HashSet<VairableDefinitions.FlightFareRulesModel>();
            RequestFlightProposalFareRules = new HashSet<Bookings.RequestFlightProposalFareRulesModel>();
            RequestFlightProposalGroupFareRules = new HashSet<Bookings.RequestFlightProposalGroupFareRulesModel>();
        }
        
        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<VairableDefinitions.FlightFareRulesModel> FlightFareRules { get; set; }
        public virtual ICollection<Bookings.RequestFlightProposalFareRulesModel> RequestFlightProposalFareRules { get; set; }
        public virtual ICollection<Bookings.RequestFlightProposalGroupFareRulesModel> RequestFlightProposalGroupFareRules { get; set; }
    }
}
