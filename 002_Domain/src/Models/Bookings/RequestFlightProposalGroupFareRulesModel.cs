/*
 * Attaches a fare rule, typed by rule type and age type, to a whole proposal group rather than to
 * a single proposal. It carries the same amount and reference-currency fields as the
 * proposal-level fare rule.
 */
using Domain.Models.Base;
using Domain.Models.VairableDefinitions;

namespace Domain.Models.Bookings
{
    public class RequestFlightProposalGroupFareRulesModel : Base.IdentifierModel, Contracts.IEntity
    {



        public int RequestFlightProposalGroupId { get; set; }
        public virtual Bookings.RequestFlightProposalGroupsModel RequestFlightProposalGroup { get; set; }


        public int FlightFareRuleTypeId { get; set; }
        public virtual ConstDefinitions.FlightFareRuleTypesModel FlightFareRuleType { get; set; }
        public int AgeTypeId { get; set; }
        public ConstDefinitions.AgeTypesModel AgeType { get; set; }


        public decimal? FareRuleAmount { get; set; }
        public decimal? FareRuleAmountRef { get; set; }
        public int? FareRuleRefCurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel? FareRuleRefCurrency { get; set; }
        /// <summary>
        /// Unlike the nullable reference currency id, this rate is a plain decimal, so it reads 0
        /// when no reference currency is set.
        /// </summary>
        public decimal FareRuleRefCurrencyExchangeRate { get; set; }


    }
}
