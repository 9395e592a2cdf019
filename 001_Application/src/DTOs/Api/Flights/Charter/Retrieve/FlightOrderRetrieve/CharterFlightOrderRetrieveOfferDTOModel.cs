/*
 * The one offer attached to a retrieved charter itinerary: fare and class codes, a currency, a
 * total in the shared charter price model, and lists of price and baggage entries per passenger
 * type.
 */
using Application.DTOs.Api.Flights.Charter.Shared;

namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveOfferDTOModel
    {
        #region DTO Properties
        public Guid OfferKey { get; set; }
        public string FareBasis { get; set; }
        public string CabinClass { get; set; }
        public string BookingClass { get; set; }
        public string Currency { get; set; }
        public CharterPriceDTOModel PriceSummary { get; set; }
        /// <summary>
        /// Nothing in this class works out PriceSummary from these entries or checks it against
        /// them.
        /// </summary>
        public List<CharterFlightOrderRetrievePriceBreakdownDTOModel> PriceBreakdowns { get; set; }
        public List<CharterFlightOrderRetrieveBaggageAllowanceDTOModel> BaggageAllowances { get; set; }
        #endregion
    }
}
