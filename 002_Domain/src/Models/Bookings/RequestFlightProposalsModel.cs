/*
 * One priced flight proposal tied to one request and one provider. It holds per-passenger-type
 * amounts, totals, pending-issuance flags, and the provider and client currencies with their
 * exchange rates. It can also point to one extra-service record, one price-change record and one
 * refund, and it owns collections of fare rules and groups.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.Bookings
{
    public class RequestFlightProposalsModel : Base.IdentifierModel, Contracts.IEntity
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new proposal can take fare rules and
        /// groups through Add without a null check.
        /// </summary>
        public RequestFlightProposalsModel()
        {
            RequestFlightProposalFareRules = new HashSet<RequestFlightProposalFareRulesModel>();
            RequestFlightProposalGroups = new HashSet<RequestFlightProposalGroupsModel>();
        }

        public int RequestId { get; set; }
        public virtual RequestsModel Request { get; set; }
        public int ProviderId { get; set; }
        public virtual Partners.ProvidersModel Provider { get; set; }
        public string? FlightProposalReference { get; set; }
        public string? FlightProposalReferenceEx { get; set; }
        public string? System { get; set; }
        public bool? IsCharter { get; set; }
        public string? Route { get; set; }
        public string? MarketingAirline { get; set; }
        public string? RefundMethod { get; set; }
        /// <summary>
        /// Amounts for adults, children and infants are nullable, so a passenger type can stay
        /// without any figure. Every total and final amount below is required and defaults to 0.
        /// </summary>
        public decimal? AdultFareRef { get; set; }
        public decimal? AdultTaxRef { get; set; }
        public decimal? AdultPriceRef { get; set; }
        public decimal? AdultPrice { get; set; }
        public decimal? ChildFareRef { get; set; }
        public decimal? ChildTaxRef { get; set; }
        public decimal? ChildPriceRef { get; set; }
        public decimal? ChildPrice { get; set; }
        public decimal? InfantFareRef { get; set; }
        public decimal? InfantTaxRef { get; set; }
        public decimal? InfantPriceRef { get; set; }
        public decimal? InfantPrice { get; set; }
        public decimal TotalFareRef { get; set; }
        public decimal TotalTaxRef { get; set; }
        public decimal TotalPriceRef { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal TotalFareRulesAmount { get; set; }
        public decimal ExtraServicesAmount { get; set; }
        public decimal AdjustmentAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal RefundableAmount { get; set; }
        public decimal FinalAmount { get; set; }
        public bool IsPendingIssuance { get; set; }
        public int? PendingIssuanceMaxWait { get; set; }
        /// <summary>
        /// Currency ids and rates are optional for both sides here, unlike on a refund, where they
        /// are required.
        /// </summary>
        public int? Provider_CurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel Provider_Currency { get; set; }
        public decimal? Provider_CurrencyExchangeRate { get; set; }
        public int? Client_CurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel Client_Currency { get; set; }
        public decimal? Client_CurrencyExchangeRate { get; set; }

        public virtual RequestExtraServicesModel RequestExtraService { get; set; }
        public virtual RequestFlightProposalPriceChangesModel RequestFlightProposalPriceChanges { get; set; }
        public virtual RequestRefundsModel RequestRefund { get; set; }
        public virtual ICollection<RequestFlightProposalFareRulesModel> RequestFlightProposalFareRules { get; set; }
        public virtual ICollection<RequestFlightProposalGroupsModel> RequestFlightProposalGroups { get; set; }
    }
}
