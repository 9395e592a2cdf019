/*
 * Lookup of calculation method types for fare rule definitions, with _EN and _FA titles. The
 * constructor starts the FlightFareRules collection empty, so rules can be added without a null
 * check.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class FlightFareRuleCalculationMethodTypesModel : IdentifierModel, Contracts.IEntity
    {
        public FlightFareRuleCalculationMethodTypesModel()
        {
            FlightFareRules = new HashSet<VairableDefinitions.FlightFareRulesModel>();
        }
        
        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<VairableDefinitions.FlightFareRulesModel> FlightFareRules { get; set; }
    }
}
