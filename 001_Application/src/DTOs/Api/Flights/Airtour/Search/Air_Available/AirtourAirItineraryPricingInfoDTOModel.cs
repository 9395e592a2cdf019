/*
 * Pairs an itinerary's total fare with a list of per-PTC fare breakdowns; both start null.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourAirItineraryPricingInfoDTOModel
{
    public AirtourItinTotalFareDTOModel ItinTotalFare { get; set; }

    public List<AirtourPTC_FareBreakDownsDTOModel> PTC_FareBreakdowns { get; set; }
}
