/*
 * Prices one itinerary: an int FareType, the itinerary total and a per-passenger-type breakdown
 * list, plus FareInfoes, a list whose items may be null.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardAirItineraryPricingInfoDTOModel
    {
        public int FareType { get; set; }
        public LeopardItinTotalFareDTOModel? ItinTotalFare { get; set; }
        public List<LeopardPtcFareBreakdownDTOModel>? PtcFareBreakdown { get; set; }
        public List<string?>? FareInfoes { get; set; }
    }
}
