/*
 * A baggage allowance on a retrieved charter offer, given per passenger type as a piece count and
 * a maximum weight per piece with its unit.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveBaggageAllowanceDTOModel
    {
        #region DTO Properties
        public string PassengerType { get; set; }
        public string BaggageType { get; set; }
        public int PieceCount { get; set; }
        /// <summary>
        /// A double whose unit comes from WeightUnit, so compare or sum these values only when the
        /// units match.
        /// </summary>
        public double MaxWeightPerPiece { get; set; }
        public string WeightUnit { get; set; }
        #endregion
    }
}
