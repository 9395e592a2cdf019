/*
 * Describes one revalidated priced itinerary with provider and reference fields, pricing and
 * origin-destination options, whose types all resolve inside the Revalidate namespace.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardPricedItineraryDTOModel
    {
        /// <summary>
        /// These three flags are bool?, so null means no value, while the int fields such as
        /// DirectionInd start at 0.
        /// </summary>
        public bool? IsCache { get; set; }
        public bool? IsPassportMandatory { get; set; }
        public bool? IsPassportIssueDateMandatory { get; set; }
        public int DirectionInd { get; set; }
        public int RefundMethod { get; set; }
        public string? ValidatingAirlineCode { get; set; }
        public string? LeoRefrenceID { get; set; }
        public string? ProviderOwner { get; set; }
        public string? ProviderAirline { get; set; }
        public string? ProviderAgency { get; set; }
        public string? FareSourceCode { get; set; }
        public int PricedItineraryNationality { get; set; }
        public LeopardAirItineraryPricingInfoDTOModel? AirItineraryPricingInfo { get; set; }
        public List<LeopardOriginDestinationOptionDTOModel>? OriginDestinationOptions { get; set; }
    }
}
