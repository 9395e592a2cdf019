/*
 * Pricing for the reservation: itinerary totals and a list of breakdowns, one per passenger type.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourPriceInfoDTOModel
    {
        public AirtourItinTotalFareDTOModel ItinTotalFare { get; set; }
        public List<AirtourPTC_FareBreakDownsDTOModel> PTC_FareBreakDowns { get; set; }
    }
}
