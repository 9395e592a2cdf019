/*
 * Totals for the whole itinerary: base fare, total fare and total equivalent fare.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourItinTotalFareDTOModel
    {
        public AirtourFareDTOModel BaseFare { get; set; }
        public AirtourFareDTOModel TotalFare { get; set; }
        public AirtourFareDTOModel TotalEquivFare { get; set; }
    }
}
