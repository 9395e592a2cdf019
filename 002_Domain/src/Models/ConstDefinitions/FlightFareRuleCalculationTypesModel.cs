/*
 * Lookup of calculation types for fare rule definitions, holding two titles and the
 * FlightFareRules that use each type. The constructor starts that collection empty, so rules can
 * be appended immediately.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class FlightFareRuleCalculationTypesModel : IdentifierModel, Contracts.IEntity
    {
        public FlightFareRuleCalculationTypesModel()
        {
            FlightFareRules = new HashSet<VairableDefinitions.FlightFareRulesModel>();
        }
        
        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<VairableDefinitions.FlightFareRulesModel> FlightFareRules { get; set; }
    }
}
