/*
 * Lookup of age types that fare rules reference at both the proposal and the proposal-group level.
 * The constructor starts both inverse collections empty, so rules can be added without null
 * checks.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class AgeTypesModel : IdentifierModel, Contracts.IEntity
    {
        public AgeTypesModel()
        {
            RequestFlightProposalFareRules = new HashSet<Bookings.RequestFlightProposalFareRulesModel>();
            RequestFlightProposalGroupFareRules = new HashSet<Bookings.RequestFlightProposalGroupFareRulesModel>();
        }

        public string Code { get; set; }

        /// <summary>
        /// Only the _EN title is nullable; Code and Title_FA are non-nullable strings.
        /// </summary>
        public string? Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<Bookings.RequestFlightProposalFareRulesModel> RequestFlightProposalFareRules { get; set; }
        public virtual ICollection<Bookings.RequestFlightProposalGroupFareRulesModel> RequestFlightProposalGroupFareRules { get; set; }
    }
}
