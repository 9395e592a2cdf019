/*
 * Lookup of flight types with two titles. Search output rules are held in a collection the
 * constructor starts empty, while requests and temp requests reference the type by FlightTypeId
 * with no inverse collection here.
 */
using Domain.Models.Base;
using Domain.Models.Partners;
using MongoDB.Bson;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class FlightTypesModel : IdentifierModel, Contracts.IEntity
    {
        public FlightTypesModel()
        {
            FlightSearchOutputRules = new HashSet<VairableDefinitions.FlightSearchOutputRulesModel>();
        }

        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<VairableDefinitions.FlightSearchOutputRulesModel> FlightSearchOutputRules { get; set; }
    }
}
