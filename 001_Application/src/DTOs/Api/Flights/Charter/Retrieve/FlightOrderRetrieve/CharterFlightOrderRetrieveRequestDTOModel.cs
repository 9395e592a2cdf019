/*
 * The retrieve request, which is keyed only by an order Guid. Also a flat reservation summary that
 * pairs int ids for the order and trip with their Guid keys, and adds reference, PNR, status,
 * final amount, trip type, route and currency.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveRequestDTOModel
    {
        #region DTO Properties
        public Guid OrderKey { get; set; }
        #endregion
    }
    /// <summary>
    /// Not a request type, even though it shares this file; it holds order-level and trip-level
    /// fields side by side.
    /// </summary>
    public class CharterFlightOrderRetrieveReservationInfoDTOModel
    {
        #region DTO Properties
        public int FlightOrderTripId { get; set; }
        public string Supplier { get; set; }
        public int FlightOrderId { get; set; }
        public Guid OrderKey { get; set; }
        public string Reference { get; set; }
        public string PNR { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// A decimal, unlike the double weights in the baggage allowance classes.
        /// </summary>
        public decimal FinalAmount { get; set; }
        public Guid TripKey { get; set; }
        public string TripType { get; set; }
        public string Route { get; set; }
        public string Currency { get; set; }
        #endregion
    }
}
