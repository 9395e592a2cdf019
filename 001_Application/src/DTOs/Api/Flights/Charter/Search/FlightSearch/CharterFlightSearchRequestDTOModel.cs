/*
 * A charter flight search request made of four parts. The origin and the destination are each a
 * code with a city flag. The journey dates are kept as strings, the passenger counts are adult,
 * child and infant, and the options cover pending issuance. None of these values is parsed,
 * range-checked or cross-checked in this file. For example, a request with Adult 0 and Infant 2
 * can still be built.
 */
using System.Text.Json.Serialization;

namespace Application.DTOs.Api.Flights.Charter.Search.FlightSearch
{
    public class CharterFlightSearchRequestDTOModel
    {
        #region DTO Properties
        public CharterFlightSearchRequestOriginDestinationDTOModel OriginDestination { get; set; }
        public FlightSearchRequesJourneyDateDTOModel JourneyDates { get; set; }
        public FlightSearchRequesPassengerCountDTOModel PassengerCount { get; set; }
        public CharterFlightSearchRequestOptionDTOModel Options { get; set; }
        #endregion
    }
    public class FlightSearchRequesJourneyDateDTOModel
    {
        #region DTO Properties
        public string DepartureDate { get; set; }
        /// <summary>
        /// Nullable, unlike DepartureDate, so a request can carry only a departure date.
        /// </summary>
        public string? ReturnDate { get; set; }
        #endregion
    }
    public class FlightSearchRequesPassengerCountDTOModel
    {
        #region DTO Properties
        /// <summary>
        /// Plain ints that default to 0; no minimum and no total is enforced here.
        /// </summary>
        public int Adult { get; set; }
        public int Child { get; set; }
        public int Infant { get; set; }
        #endregion
    }
    public class CharterFlightSearchRequestOptionDTOModel
    {
        #region DTO Properties
        public bool IncludePendingIssuance { get; set; }
        /// <summary>
        /// Nullable with no unit given; IncludePendingIssuance is a plain bool and is false unless
        /// set.
        /// </summary>
        public int? MaxPendingIssuanceWait { get; set; }
        #endregion
    }
    public class CharterFlightSearchRequestOriginDestinationDTOModel
    {
        #region DTO Properties
        public OriginDestinationLocationDTOModel Origin { get; set; }
        public OriginDestinationLocationDTOModel Destination { get; set; }
        #endregion
    }
    public class OriginDestinationLocationDTOModel
    {
        #region DTO Properties
        public string Code { get; set; }
        /// <summary>
        /// Qualifies Code; the flag is passed on as given and is not checked against the code.
        /// </summary>
        public bool IsCity { get; set; }
        #endregion
    }
}
