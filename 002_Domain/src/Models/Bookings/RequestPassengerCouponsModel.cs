/*
 * Coupon of one passenger on one route, with an optional PNR, ticket number and status.
 * RequestFlightProposalGroupRouteNo is a plain number with no navigation property.
 */
using Domain.Models.Base;

namespace Domain.Models.Bookings
{
    public class RequestPassengerCouponsModel : Base.IdentifierModel, Contracts.IEntity
    {
        public int RequestPassengerId { get; set; }
        public virtual RequestPassengersModel RequestPassenger { get; set; }
        public int RequestFlightProposalGroupRouteNo { get; set; }
        public string? PNR { get; set; }
        public string? TicketNo { get; set; }
        public int? RequestCouponStatusTypeId { get; set; }
        public virtual ConstDefinitions.RequestCouponStatusTypesModel RequestCouponStatusType { get; set; }
    }
}
