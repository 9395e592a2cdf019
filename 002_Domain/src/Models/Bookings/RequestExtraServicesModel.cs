/*
 * Records extra services requested against a flight proposal. Each record is tied to a client
 * credit and carries both a provider currency and a client currency, and each currency has its own
 * exchange rate stored as a decimal on the row.
 */
namespace Domain.Models.Bookings
{
    public class RequestExtraServicesModel : Base.ModifyDateTimeWithUserModel, Contracts.IEntity
    {
        public string? Comment { get; set; }


        /// <summary>
        /// Non-nullable, so every extra-service row must reference a client credit; an unset value
        /// reads 0.
        /// </summary>
        public int ClientCreditId { get; set; }
        public virtual Partners.ClientCreditsModel ClientCredit { get; set; }


        public int Provider_CurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel Provider_Currency { get; set; }


        public decimal Provider_CurrencyExchangeRate { get; set; }


        public int Client_CurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel Client_Currency { get; set; }


        public decimal Client_CurrencyExchangeRate { get; set; }


        public int RequestFlightProposalId { get; set; }
        public virtual Bookings.RequestFlightProposalsModel RequestFlightProposal { get; set; }

     

    }
}
