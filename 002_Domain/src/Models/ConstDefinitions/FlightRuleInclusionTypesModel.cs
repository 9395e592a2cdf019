/*
 * Lookup of inclusion types, with _EN and _FA titles, used by two rule sets: search rules and
 * search output rules. Each set is exposed as an inverse collection that the constructor starts
 * empty.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class FlightRuleInclusionTypesModel : IdentifierModel, Contracts.IEntity
    {
        public FlightRuleInclusionTypesModel()
        {
            FlightSearchRules = new HashSet<VairableDefinitions.FlightSearchRulesModel>();
            FlightSearchOutputRules = new HashSet<VairableDefinitions.FlightSearchOutputRulesModel>();
        }
        
        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<VairableDefinitions.FlightSearchRulesModel> FlightSearchRules { get; set; }
        public virtual ICollection<VairableDefinitions.FlightSearchOutputRulesModel> FlightSearchOutputRules { get; set; }
    }
}
