/*
 * Groups one priced offer: its offerId, totals, fare rules, per-person fares, booking and
 * reservation flags, currency conversion, brands, and the itineraries and services it covers.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared
{
    public class AirviaTechApplicablePriceDTOModel
    {
        public string offerId { get; set; }
        public AirviaTechTotalPriceDTOModel totalPrice { get; set; }
        public AirviaTechFareDetailDTOModel fareDetail { get; set; }
        public List<AirviaTechPersonFareDTOModel> personFares { get; set; }
        public bool canBook { get; set; }
        public bool canReserve { get; set; }
        public bool hasCipFare { get; set; }
        public AirviaTechConversionRateDTOModel conversionRate { get; set; }
        public bool classChanged { get; set; }
        public bool defaultPrice { get; set; }
        public List<AirviaTechBrandDetailDTOModel> brandDetails { get; set; }
        /// <summary>
        /// Each entry points at a flight by itineraryId and segmentNumber instead of embedding the
        /// flight itself.
        /// </summary>
        public List<AirviaTechItineraryRefDTOModel> itineraryRefs { get; set; }
        public List<AirviaTechPricedServiceDTOModel> pricedServices { get; set; }
    }
}
