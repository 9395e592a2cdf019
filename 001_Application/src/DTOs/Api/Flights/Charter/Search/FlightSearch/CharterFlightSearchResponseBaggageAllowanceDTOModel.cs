/*
 * Matches the retrieve-side baggage allowance field for field, but it is a separate type, so
 * values must be copied across by hand.
 */
namespace Application.DTOs.Api.Flights.Charter.Search.FlightSearch
{
    public class CharterFlightSearchResponseBaggageAllowanceDTOModel
    {
        #region DTO Properties
        public string PassengerType { get; set; }
        public string BaggageType { get; set; }
        public int PieceCount { get; set; }
        public double MaxWeightPerPiece { get; set; }
        public string WeightUnit { get; set; }
        #endregion
    }
}
