/*
 * One flight segment inside a proposal group: endpoints, airlines, flight number, times, aircraft
 * and class, plus its baggage entries; it points back to its group by id and navigation.
 */
namespace Domain.MongoModels.Bookings
{
    public class FlightSearchProposalGroupDetailsModel
    {
        public FlightSearchProposalGroupDetailsModel()
        {
            // The baggage set starts empty so entries can be added without a null check.
            FlightSearchProposalGroupDetailBaggages = new HashSet<FlightSearchProposalGroupDetailBaggagesModel>();
        }

        public int FlightSearchProposalGroupId { get; set; }
        public virtual FlightSearchProposalGroupsModel FlightSearchProposalGroup { get; set; }


        public string? FlightID { get; set; }
        public string? OriginCode { get; set; }
        public string? OriginAirportName { get; set; }
        public string? OriginCity { get; set; }
        public string? DestinationCode { get; set; }
        public string? DestinationAirportName { get; set; }
        public string? DestinationCity { get; set; }
        /// <summary>
        /// Marketing and operating airline are separate fields, so a segment can record both.
        /// </summary>
        public string? MarketingAirline { get; set; }
        public string? OperatingAirline { get; set; }
        public string? FlightNumber { get; set; }
        public DateTime? DepartureDateTime { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
        /// <summary>
        /// Duration is text, not a TimeSpan, so it keeps the form it was given in.
        /// </summary>
        public string? Duration { get; set; }
        public string? Aircraft { get; set; }
        public string? FlightClass { get; set; }

        public ICollection<FlightSearchProposalGroupDetailBaggagesModel> FlightSearchProposalGroupDetailBaggages { get; set; }
    }
}
