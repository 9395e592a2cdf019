/*
 * One priced offer from a provider for a search, keyed to the search and provider by int ids,
 * holding its references, route and airline, per-passenger-type and total amounts with markups and
 * discounts, currency ids with exchange rates, and its route groups. Proposal, group, segment and
 * baggage classes form a tree in which each child also links back to its parent.
 */
namespace Domain.MongoModels.Bookings
{
    public class FlightSearchProposalsModel
    {
        public FlightSearchProposalsModel()
        {
            // Groups start empty so routes can be appended as they are built.
            FlightSearchProposalGroups = new HashSet<FlightSearchProposalGroupsModel>();
        }

        public int FlightSearchId { get; set; }
        public int ProviderId { get; set; }

        public string? FlightProposalReference { get; set; }
        public string? FlightProposalReferenceEx { get; set; }
        public string? System { get; set; }
        public bool? IsCharter { get; set; }
        public string? Route { get; set; }
        public string? MarketingAirline { get; set; }
        public string? RefundMethod { get; set; }

        /// <summary>
        /// Adult, child and infant blocks repeat the same ten nullable amounts: fare, tax and price
        /// with a Ref suffix, two markups and a discount each with and without Ref, and a final
        /// price; a passenger type absent from the search can leave its block null.
        /// </summary>
        public decimal? AdultFareRef { get; set; }
        public decimal? AdultTaxRef { get; set; }
        public decimal? AdultPriceRef { get; set; }
        public decimal? AdultMarkup1Amount { get; set; }
        public decimal? AdultMarkup1AmountRef { get; set; }
        /// <summary>
        /// These two issuance fields sit among the adult amounts but carry no passenger-type
        /// prefix; IsPendingIssuance is false until set and the wait may be null.
        /// </summary>
        public bool IsPendingIssuance { get; set; }
        public int? PendingIssuanceMaxWait { get; set; }
        public decimal? AdultMarkup2Amount { get; set; }
        public decimal? AdultMarkup2AmountRef { get; set; }
        public decimal? AdultDiscountAmount { get; set; }
        public decimal? AdultDiscountAmountRef { get; set; }
        public decimal? AdultPrice { get; set; }

        public decimal? ChildFareRef { get; set; }
        public decimal? ChildTaxRef { get; set; }
        public decimal? ChildPriceRef { get; set; }
        public decimal? ChildMarkup1Amount { get; set; }
        public decimal? ChildMarkup1AmountRef { get; set; }
        public decimal? ChildMarkup2Amount { get; set; }
        public decimal? ChildMarkup2AmountRef { get; set; }
        public decimal? ChildDiscountAmount { get; set; }
        public decimal? ChildDiscountAmountRef { get; set; }
        public decimal? ChildPrice { get; set; }

        public decimal? InfantFareRef { get; set; }
        public decimal? InfantTaxRef { get; set; }
        public decimal? InfantPriceRef { get; set; }
        public decimal? InfantMarkup1Amount { get; set; }
        public decimal? InfantMarkup1AmountRef { get; set; }
        public decimal? InfantMarkup2Amount { get; set; }
        public decimal? InfantMarkup2AmountRef { get; set; }
        public decimal? InfantDiscountAmount { get; set; }
        public decimal? InfantDiscountAmountRef { get; set; }
        public decimal? InfantPrice { get; set; }

        /// <summary>
        /// Totals are non-nullable, so they read 0 when nothing sets them; markup and discount
        /// totals each pair with an optional currency id and exchange rate, as do the provider and
        /// client currencies below.
        /// </summary>
        public decimal TotalFareRef { get; set; }
        public decimal TotalTaxRef { get; set; }
        public decimal TotalPriceRef { get; set; }
        public decimal TotalMarkup1Amount { get; set; }
        public int? Markup1RefCurrencyId { get; set; }
        public decimal? Markup1RefCurrencyExchangeRate { get; set; }
        public decimal TotalMarkup2Amount { get; set; }
        public int? Markup2RefCurrencyId { get; set; }
        public decimal? Markup2RefCurrencyExchangeRate { get; set; }
        public decimal TotalDiscountAmount { get; set; }
        public int? DiscountRefCurrencyId { get; set; }
        public decimal? DiscountRefCurrencyExchangeRate { get; set; }
        public decimal TotalPrice { get; set; }
        public int? Provider_CurrencyId { get; set; }
        public decimal? Provider_CurrencyExchangeRate { get; set; }
        public int? Client_CurrencyId { get; set; }
        public decimal? Client_CurrencyExchangeRate { get; set; }

        public string? GroupKey { get; set; }

        public ICollection<FlightSearchProposalGroupsModel> FlightSearchProposalGroups { get; set; }
    }
}
