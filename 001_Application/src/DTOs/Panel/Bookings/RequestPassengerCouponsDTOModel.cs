/*
 * Describes one passenger coupon: a flight segment, the passenger's identity and passport data,
 * the ticket and PNR, and an optional price. The dates are strings, so their format is not checked
 * here.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class RequestPassengerCouponsDTOModel
    {
        public int Id { get; set; }

        /// <summary>
        /// IsSelected is a plain bool, so it reads false unless a caller sets it.
        /// RequestRefundsDTOModel holds a list of these coupons.
        /// </summary>
        public bool IsSelected { get; set; }

        public string? OriginCode { get; set; }
        public string? DestinationCode { get; set; }
        public string? AirlineCode { get; set; }
        public string? CabinClass { get; set; }
        public string? DepartureDateTime { get; set; }
        public int RequestFlightProposalGroupRouteNo { get; set; }

        public string AgeType { get; set; }
        public string Gender { get; set; }
        public string? FirstName_EN { get; set; }
        public string? LastName_EN { get; set; }
        public string? DateOfBirth { get; set; }
        public string? PassportNumber { get; set; }
        public string? PassportExpiryDate { get; set; }
        public string? PlaceOfIssue { get; set; }

        public string? TicketNo { get; set; }
        public string? PNR { get; set; }

        public decimal? Price { get; set; }
    }
}
