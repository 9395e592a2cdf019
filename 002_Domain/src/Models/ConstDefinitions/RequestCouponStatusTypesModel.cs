/*
 * Lookup of statuses for passenger coupons, with _EN and _FA titles. Each status lists the coupons
 * that carry it, in a collection the constructor starts empty.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class RequestCouponStatusTypesModel : IdentifierModel, Contracts.IEntity
    {
        public RequestCouponStatusTypesModel()
        {
            RequestPassengerCoupons = new HashSet<Bookings.RequestPassengerCouponsModel>();
        }

        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<Bookings.RequestPassengerCouponsModel> RequestPassengerCoupons { get; set; }
    }
}
