/*
 * One coupon of a retrieved charter order, with its number and status as strings.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveCouponsDTOModel
    {
        #region DTO Properties
        /// <summary>
        /// A plain int that points at an itinerary by sequence number rather than holding a
        /// reference to it.
        /// </summary>
        public int ItinerarySequenceNo { get; set; }
        public string CouponNumber { get; set; }
        public string Status { get; set; }
        #endregion
    }
}
