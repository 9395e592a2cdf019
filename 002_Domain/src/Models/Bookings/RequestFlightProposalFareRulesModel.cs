/*
 * Attaches a fare rule to a single flight proposal, typed by FlightFareRuleType and AgeType. It
 * holds an amount and, optionally, a reference amount with its own currency and exchange rate.
 */
using Domain.Models.VairableDefinitions;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.Models.Bookings
{
    public class RequestFlightProposalFareRulesModel : Base.IdentifierModel, Contracts.IEntity
    {

        public int RequestFlightProposalId { get; set; }
        public virtual Bookings.RequestFlightProposalsModel RequestFlightProposal { get; set; }


        public int FlightFareRuleTypeId { get; set; }
        public virtual ConstDefinitions.FlightFareRuleTypesModel FlightFareRuleType { get; set; }
        public int AgeTypeId { get; set; }
        public ConstDefinitions.AgeTypesModel AgeType { get; set; }


        /// <summary>
        /// Every amount field is nullable, so a rule can exist with no amount, and the reference
        /// currency id, its navigation and its rate may all be absent together.
        /// </summary>
        public decimal? FareRuleAmount { get; set; }
        public decimal? FareRuleAmountRef { get; set; }
        public int? FareRuleRefCurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel? FareRuleRefCurrency { get; set; }
        public decimal? FareRuleRefCurrencyExchangeRate { get; set; }


    }
}
