/*
 * Has the same fields as the FlightSearch pricing type, but its total and breakdown types resolve
 * inside Revalidate, because the innermost namespace is searched first.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardAirItineraryPricingInfoDTOModel
    {
        public int FareType { get; set; }
        public LeopardItinTotalFareDTOModel? ItinTotalFare { get; set; }
        public List<LeopardPtcFareBreakdownDTOModel>? PtcFareBreakdown { get; set; }
        public List<string?>? FareInfoes { get; set; }
    }
}
