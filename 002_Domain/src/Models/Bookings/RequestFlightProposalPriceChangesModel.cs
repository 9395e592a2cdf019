/*
 * Captures before-and-after figures for a flight proposal's prices. Each figure is a pair: the
 * plain property and its _New counterpart. Pairs cover each age type, the net totals, commission,
 * two markup sums, per-age totals and the overall total.
 */
namespace Domain.Models.Bookings
{
    public class RequestFlightProposalPriceChangesModel : Base.IdentifierModel, Contracts.IEntity
    {
        /// <summary>
        /// The constructor is empty because this entity has no collections to initialise.
        /// </summary>
        public RequestFlightProposalPriceChangesModel()
        {

        }


        public int RequestFlightProposalId { get; set; }
        public virtual Bookings.RequestFlightProposalsModel RequestFlightProposal { get; set; }


        /// <summary>
        /// Every field is nullable, so a pair may have one side missing; compare a pair only when
        /// both values are present.
        /// </summary>
        public decimal? AdultFareRef { get; set; }
        public decimal? AdultFareRef_New { get; set; }
        public decimal? AdultPriceRef { get; set; }
        public decimal? AdultPriceRef_New { get; set; }


        public decimal? ChildFareRef { get; set; }
        public decimal? ChildFareRef_New { get; set; }
        public decimal? ChildPriceRef { get; set; }
        public decimal? ChildPriceRef_New { get; set; }

        public decimal? InfantFareRef { get; set; }
        public decimal? InfantFareRef_New { get; set; }
        public decimal? InfantPriceRef { get; set; }
        public decimal? InfantPriceRef_New { get; set; }

        public decimal? NetTotalFareRef { get; set; }
        public decimal? NetTotalFareRef_New { get; set; }
        public decimal? NetTotalPriceRef { get; set; }
        public decimal? NetTotalPriceRef_New { get; set; }
        /// <summary>
        /// Commission is stored as int?, unlike the decimal amounts around it, so a fractional
        /// commission cannot be kept in these two fields.
        /// </summary>
        public int? TotalCommissionRef { get; set; }
        public int? TotalCommissionRef_New { get; set; }
        public decimal? SumOfMarkup1 { get; set; }
        public decimal? SumOfMarkup1_New { get; set; }


        public decimal? SumOfMarkup2 { get; set; }
        public decimal? SumOfMarkup2_New { get; set; }

        public decimal? AdultTotalPrice { get; set; }
        public decimal? AdultTotalPrice_New { get; set; }

        public decimal? ChildTotalPrice { get; set; }
        public decimal? ChildTotalPrice_New { get; set; }


        public decimal? InfantTotalPrice { get; set; }
        public decimal? InfantTotalPrice_New { get; set; }


        public decimal? TotalPrice { get; set; }
        public decimal? TotalPrice_New { get; set; }


    }
}
