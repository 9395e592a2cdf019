/*
 * E-ticket state for one ticket and segment: ticket number, segment code and reference, several
 * status texts with descriptions, and refund figures.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourETicketInfosDTOModel
    {
        /// <summary>
        /// The coupon number and the three refund-related amounts are nullable, so they may be
        /// absent.
        /// </summary>
        public int? CouponNo { get; set; }
        public string ETicketNo { get; set; }
        public string FlightSegmentCode { get; set; }
        public string FlightSegmentRPH { get; set; }
        public string Status { get; set; }
        public string UsedStatus { get; set; }
        public string TicketStatus { get; set; }
        public string TicketStatusDescription { get; set; }
        public string TicketSegmentStatus { get; set; }
        public string TicketSegmentStatusDescription { get; set; }
        public decimal? RefundedAmount { get; set; }
        public decimal? Penalty { get; set; }
        public decimal? PenaltyPercent { get; set; }
    }
}
