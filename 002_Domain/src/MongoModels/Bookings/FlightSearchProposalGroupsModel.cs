/*
 * One route of a proposal, numbered by RouteNo, summarising endpoints, airline, times, stop count
 * and cabin class, and holding the segments that make it up.
 */
namespace Domain.MongoModels.Bookings
{
    public class FlightSearchProposalGroupsModel
    {
        public FlightSearchProposalGroupsModel()
        {
            // The segment set starts empty.
            FlightSearchProposalGroupDetails = new HashSet<FlightSearchProposalGroupDetailsModel>();
        }

        public int FlightSearchProposalId { get; set; }
        public virtual FlightSearchProposalsModel FlightSearchProposal { get; set; }


        /// <summary>
        /// RouteNo tells routes of the same proposal apart.
        /// </summary>
        public int RouteNo { get; set; }
        public string? OriginCode { get; set; }
        public string? OriginAirportName { get; set; }
        public string? OriginCity { get; set; }
        public string? DestinationCode { get; set; }
        public string? DestinationAirportName { get; set; }
        public string? DestinationCity { get; set; }
        public string? AirlineCode { get; set; }
        public string? AirlineName { get; set; }
        public DateTime? DepartureDateTime { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
        /// <summary>
        /// NumberOfStops is required and defaults to 0, while TimeOfStops is nullable, so a route
        /// with no stops can leave the stop time unset.
        /// </summary>
        public int NumberOfStops { get; set; }
        public int? TimeOfStops { get; set; }
        public string? Duration { get; set; }
        public string? CabinClass { get; set; }
        public string? CabinClassName { get; set; }

        public ICollection<FlightSearchProposalGroupDetailsModel> FlightSearchProposalGroupDetails { get; set; }
    }
}
