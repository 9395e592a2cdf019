using Domain.Models.Base;
using System;
using System.Collections.Generic;

namespace Domain.Models.Bookings
{
    /// <summary>
    /// One route of a flight proposal, with its segments, prices and fare rules.
    /// </summary>
    public class RequestFlightProposalGroupsModel : Base.IdentifierModel, Contracts.IEntity
    {
        public RequestFlightProposalGroupsModel()
        {
            // Both collections start empty so segments and rules can be added at once.
            RequestFlightProposalGroupDetails = new HashSet<RequestFlightProposalGroupDetailsModel>();
            RequestFlightProposalGroupFareRules = new HashSet<RequestFlightProposalGroupFareRulesModel>();

        }

        public int RequestFlightProposalId { get; set; }
        public virtual Bookings.RequestFlightProposalsModel RequestFlightProposal { get; set; }


        /// <summary>
        /// Required reference of the proposal; the second form is optional.
        /// </summary>
        public string FlightProposalReference { get; set; }


        public string? FlightProposalReferenceEx { get; set; }


        /// <summary>
        /// Position of this route within the proposal.
        /// </summary>
        public int RouteNo { get; set; }


        public string? OriginCode { get; set; }
        public string? OriginAirportName { get; set; }
        public string? OriginCity { get; set; }

        public string? DestinationCode { get; set; }
        public string? DestinationAirportName { get; set; }
        public string? DestinationCity { get; set; }


        /// <summary>
        /// Required, while the airline name may be null.
        /// </summary>
        public string AirlineCode { get; set; }


        public string? AirlineName { get; set; }


        public DateTime? DepartureDateTime { get; set; }


        public DateTime? ArrivalDateTime { get; set; }

        /// <summary>
        /// Zero for a direct flight.
        /// </summary>
        public int NumberOfStops { get; set; }


        /// <summary>
        /// Null when no stop time is given.
        /// </summary>
        public int? TimeOfStops { get; set; }


        /// <summary>
        /// Kept as text as received.
        /// </summary>
        public string? Duration { get; set; }
        public string? CabinClass { get; set; }
        public string? CabinClassName { get; set; }


        /// <summary>
        /// نرخ پایه بزرگسال از مبدا
        /// </summary>
        public decimal? AdultFareRef { get; set; }
        /// <summary>
        /// Source tax for an adult; Ref fields hold source amounts.
        /// </summary>
        public decimal? AdultTaxRef { get; set; }

        /// <summary>
        /// نرخ بزرگسال از مبدا  (قبل از اعمال کارمزد)
        /// </summary>
        public decimal? AdultPriceRef { get; set; }


        /// <summary>
        /// نرخ بزرگسال از خود ما (بعد از اعمال کارمزد)
        /// </summary>
        public decimal? AdultPrice { get; set; }


        /// <summary>
        /// نرخ پایه کودک از مبدا
        /// </summary>
        public decimal? ChildFareRef { get; set; }
        /// <summary>
        /// Source tax for a child.
        /// </summary>
        public decimal? ChildTaxRef { get; set; }

        /// <summary>
        /// نرخ کودک از مبدا  (قبل از اعمال کارمزد)
        /// </summary>
        public decimal? ChildPriceRef { get; set; }


        /// <summary>
        /// نرخ کودک از خود ما (بعد از اعمال کارمزد)
        /// </summary>
        public decimal? ChildPrice { get; set; }


        /// <summary>
        /// نرخ پایه خردسال از مبدا
        /// </summary>
        public decimal? InfantFareRef { get; set; }
        /// <summary>
        /// Source tax for an infant.
        /// </summary>
        public decimal? InfantTaxRef { get; set; }
        /// <summary>
        /// نرخ خردسال از مبدا  (قبل از اعمال کارمزد)
        /// </summary>
        public decimal? InfantPriceRef { get; set; }


        /// <summary>
        /// نرخ خردسال از خود ما (بعد از اعمال کارمزد)
        /// </summary>
        public decimal? InfantPrice { get; set; }

        /// <summary>
        /// Ref totals hold source amounts; TotalPrice holds the amount after fees.
        /// </summary>
        public decimal? TotalFareRef { get; set; }
        public decimal? TotalTaxRef { get; set; }
        public decimal? TotalPriceRef { get; set; }
        public decimal? TotalPrice { get; set; }


        /// <summary>
        /// Optional key for grouping routes.
        /// </summary>
        public string? GroupKey { get; set; }



        /// <summary>
        /// Segments that make up this route.
        /// </summary>
        public ICollection<RequestFlightProposalGroupDetailsModel> RequestFlightProposalGroupDetails { get; set; }



        /// <summary>
        /// Fare rules for this route, per type and age.
        /// </summary>
        public virtual ICollection<RequestFlightProposalGroupFareRulesModel> RequestFlightProposalGroupFareRules { get; set; }



    }
}
