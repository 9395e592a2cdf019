/*
 * Lookup of request statuses referenced by both requests and refund requests. The constructor
 * starts both inverse collections empty, so either side can be appended to on a new status without
 * a null check.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class RequestStatusTypesModel : IdentifierModel, Contracts.IEntity
    {
        public RequestStatusTypesModel()
        {
            Requests = new HashSet<Bookings.RequestsModel>();
            RequestRefunds = new HashSet<Bookings.RequestRefundsModel>();

        }


        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public ICollection<Bookings.RequestsModel> Requests { get; set; }
        public virtual ICollection<Bookings.RequestRefundsModel> RequestRefunds { get; set; }

    }
}
