/*
 * Describes one baggage allowance on a flight segment detail: the piece count, the weight with its
 * unit, and the passenger type and baggage type as strings.
 */
namespace Domain.Models.Bookings
{
    public class RequestFlightProposalGroupDetailBaggagesModel : Base.IdentifierModel, Contracts.IEntity
    {
        public int RequestFlightProposalGroupDetailId { get; set; }
        public virtual RequestFlightProposalGroupDetailsModel RequestFlightProposalGroupDetail { get; set; }


        public string? BaggageID { get; set; }
        public string? PassengerType { get; set; }
        public string? BaggageType { get; set; }
        public int BaggagePiece { get; set; }


        /// <summary>
        /// Weight is a double with no fixed unit, so read BaggageWeightMeasureUnit before comparing
        /// or summing weights across rows.
        /// </summary>
        public double BaggageWeight { get; set; }
        public string? BaggageWeightMeasureUnit { get; set; }


        public bool? IsCalculated { get; set; }
    }
}
