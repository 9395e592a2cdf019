/*
 * Baggage allowance entry for one flight segment detail, linked back to it by
 * FlightSearchProposalGroupDetailId and its navigation.
 */
namespace Domain.MongoModels.Bookings
{
    public class FlightSearchProposalGroupDetailBaggagesModel
    {
        public int FlightSearchProposalGroupDetailId { get; set; }
        public virtual FlightSearchProposalGroupDetailsModel FlightSearchProposalGroupDetail { get; set; }

        public string? BaggageID { get; set; }
        public string? PassengerType { get; set; }
        public string? BaggageType { get; set; }
        public string? BaggagePiece { get; set; }
        /// <summary>
        /// Piece count and weight are kept as text, with the unit stored in its own field.
        /// </summary>
        public string? BaggageWeight { get; set; }
        public string? BaggageWeightMeasureUnit { get; set; }
        public bool? IsCalculated { get; set; }
    }
}
