/*
 * The charter search response tree. A result holds a search context and a list of trips. Each trip
 * holds itineraries, each itinerary holds segments and a list of offers, and each offer holds
 * price breakdowns and baggage allowances. Locations, airlines and prices use the shared charter
 * models. Compared with the retrieve shapes, search itineraries add FlightStatus, an optional Note
 * and several offers per itinerary, and search offers add AvailableSeats.
 */
using Application.DTOs.Api.Flights.Charter.Shared;

namespace Application.DTOs.Api.Flights.Charter.Search.FlightSearch
{
    /// <summary>
    /// The search-side itinerary, which is separate from the retrieve itinerary classes even though
    /// most of its fields are the same.
    /// </summary>
    public class CharterFlightSearchResponseItinerarieDTOModel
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
        /// <summary>
        /// A free string; no fixed set of values is defined here.
        /// </summary>
        public string FlightStatus { get; set; }
        /// <summary>
        /// Nullable, so a missing note can be told apart from an empty one.
        /// </summary>
        public string? Note { get; set; }
        public List<CharterFlightSearchResponseSegmentDTOModel> Segments { get; set; }
        /// <summary>
        /// A list, so one itinerary can offer several fares, each with its own OfferKey and price.
        /// </summary>
        public List<CharterFlightSearchResponseOfferDTOModel> Offers { get; set; }
        #endregion
    }
    public class CharterFlightSearchResponseOfferDTOModel
    {
        #region DTO Properties
        public Guid OfferKey { get; set; }
        public string FareBasis { get; set; }
        public string CabinClass { get; set; }
        public string BookingClass { get; set; }
        /// <summary>
        /// An int count that only the search offer has; the retrieve offer has no seat field.
        /// </summary>
        public int AvailableSeats { get; set; }
        public string Currency { get; set; }
        public CharterPriceDTOModel PriceSummary { get; set; }
        public List<CharterFlightSearchResponsePriceBreakdownDTOModel> PriceBreakdowns { get; set; }
        public List<CharterFlightSearchResponseBaggageAllowanceDTOModel> BaggageAllowances { get; set; }
        #endregion
    }
    public class CharterFlightSearchResponsePriceBreakdownDTOModel
    {
        #region DTO Properties
        public string PassengerType { get; set; }
        public int PassengerCount { get; set; }
        public CharterPriceDTOModel PriceInfo { get; set; }
        #endregion
    }
    /// <summary>
    /// The top-level search result: the search context plus the trips found.
    /// </summary>
    public class CharterFlightSearchResponseResultDTOModel
    {
        #region DTO Properties
        public FlightSearchResponseSearchDTOModel SearchContext { get; set; }
        public List<CharterFlightSearchResponseTripDTOModel> Trips { get; set; }
        #endregion
    }
    public class FlightSearchResponseSearchDTOModel
    {
        #region DTO Properties
        public Guid SearchKey { get; set; }
        /// <summary>
        /// Set on its own rather than worked out from Trips, so nothing here keeps it equal to
        /// Trips.Count.
        /// </summary>
        public int TripsCount { get; set; }
        /// <summary>
        /// A DateTime with no kind forced, so whether it is UTC depends on whoever fills it in.
        /// </summary>
        public DateTime ExpiresAt { get; set; }
        #endregion
    }
    public class CharterFlightSearchResponseSegmentDTOModel
    {
        #region DTO Properties
        /// <summary>
        /// A string key, while itineraries, offers and trips use Guid keys.
        /// </summary>
        public string SegmentKey { get; set; }
        /// <summary>
        /// Stored apart from the list position, so the order of Segments and the SegmentOrder
        /// values are not guaranteed to agree.
        /// </summary>
        public int SegmentOrder { get; set; }
        public CharterLocationDTOModel Origin { get; set; }
        public CharterLocationDTOModel Destination { get; set; }
        public CharterAirlineDTOModel MarketingAirline { get; set; }
        /// <summary>
        /// Marketing and operating airlines are separate fields, so one segment can name two
        /// different carriers.
        /// </summary>
        public CharterAirlineDTOModel OperatingAirline { get; set; }
        public string FlightNumber { get; set; }
        public string Aircraft { get; set; }
        public DateTime DepartureDateTime { get; set; }
        public DateTime ArrivalDateTime { get; set; }
        public int Duration { get; set; }
        /// <summary>
        /// Ints with no unit fixed here; the itinerary totals are stored values and are not summed
        /// from these fields.
        /// </summary>
        public int LayoverDuration { get; set; }
        #endregion
    }
    public class CharterFlightSearchResponseTripDTOModel
    {
        #region DTO Properties
        /// <summary>
        /// Identifies the trip within the search; a retrieved reservation carries its own TripKey.
        /// </summary>
        public Guid TripKey { get; set; }
        public string TripType { get; set; }
        public string Route { get; set; }
        public string Currency { get; set; }
        public List<CharterFlightSearchResponseItinerarieDTOModel> Itineraries { get; set; }
        #endregion
    }
}
