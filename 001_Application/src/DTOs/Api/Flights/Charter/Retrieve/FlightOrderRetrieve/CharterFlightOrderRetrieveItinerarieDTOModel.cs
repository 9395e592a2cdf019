/*
 * Two shapes of a retrieved charter itinerary that share the same twelve route, airline, time and
 * duration fields. The base-info class adds an int FlightOrderTripItineraryId and has no segments
 * or offer. The full class drops that id and adds an ordered segment list and a single Offer.
 * Neither class inherits from the other, so a field added to one must be copied to the other by
 * hand.
 */
using Application.DTOs.Api.Flights.Charter.Shared;

namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    /// <summary>
    /// A flat itinerary record that carries both an int FlightOrderTripItineraryId and the Guid
    /// ItineraryKey.
    /// </summary>
    public class CharterFlightOrderRetrieveItinerarieBaseInfoDTOModel
    {
        #region DTO Properties
        public int FlightOrderTripItineraryId { get; set; }
        public Guid ItineraryKey { get; set; }
        public int SequenceNo { get; set; }
        public string Direction { get; set; }
        public string Supplier { get; set; }
        public CharterLocationDTOModel Origin { get; set; }
        public CharterLocationDTOModel Destination { get; set; }
        public CharterAirlineDTOModel ValidatingAirline { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime ArrivalDateTime { get; set; }
        public int NumberOfStops { get; set; }
        /// <summary>
        /// The unit of TotalDuration and TotalLayoverDuration is not fixed here; they are stored
        /// values, not sums worked out from segments.
        /// </summary>
        public int TotalDuration { get; set; }
        public int TotalLayoverDuration { get; set; }
        #endregion
    }
    /// <summary>
    /// The nested itinerary shape, with segments and the chosen offer attached.
    /// </summary>
    public class CharterFlightOrderRetrieveItinerarieDTOModel
    {
        #region DTO Properties
        public Guid ItineraryKey { get; set; }
        public int SequenceNo { get; set; }
        public string Direction { get; set; }
        public string Supplier { get; set; }
        public CharterLocationDTOModel Origin { get; set; }
        public CharterLocationDTOModel Destination { get; set; }
        public CharterAirlineDTOModel ValidatingAirline { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime ArrivalDateTime { get; set; }
        public int NumberOfStops { get; set; }
        public int TotalDuration { get; set; }
        public int TotalLayoverDuration { get; set; }
        public List<CharterFlightOrderRetrieveSegmentDTOModel> Segments { get; set; }
        /// <summary>
        /// A single offer, whereas an itinerary in a search response carries a list of Offers.
        /// </summary>
        public CharterFlightOrderRetrieveOfferDTOModel Offer { get; set; }
        #endregion
    }
}
