/*
 * Refund record for one flight proposal. It holds a comment, a penalty amount, the linked client
 * credit and a status, with registration and modification stamps from the base class.
 */
using Domain.Models.Base;

namespace Domain.Models.Bookings
{
    public class RequestRefundsModel : Base.ModifyDateTimeWithUserModel, Contracts.IEntity
    {
        public string Comment { get; set; }
        public decimal PenaltyAmount { get; set; }
        public int RequestFlightProposalId { get; set; }
        public virtual RequestFlightProposalsModel RequestFlightProposal { get; set; }
        public int ClientCreditId { get; set; }
        public virtual Partners.ClientCreditsModel ClientCredit { get; set; }
        /// <summary>
        /// Both currencies and their exchange rates are required here, unlike the optional ones on
        /// the proposal.
        /// </summary>
        public int Provider_CurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel Provider_Currency { get; set; }
        public decimal Provider_CurrencyExchangeRate { get; set; }
        public int Client_CurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel Client_Currency { get; set; }
        public decimal Client_CurrencyExchangeRate { get; set; }
        public int RequestStatusTypeId { get; set; }
        public virtual ConstDefinitions.RequestStatusTypesModel RequestStatusType { get; set; }
    }
}
