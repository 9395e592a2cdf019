/*
 * Lookup of trip types referenced by both requests and temp requests. The constructor starts both
 * inverse collections empty, so either can be appended to on a new instance.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class TripTypesModel : IdentifierModel, Contracts.IEntity
    {
        public TripTypesModel()
        {
            Requests = new HashSet<Bookings.RequestsModel>();
            TempRequests = new HashSet<Bookings.TempRequestsModel>();
        }

        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<Bookings.RequestsModel> Requests { get; set; }
        public virtual ICollection<Bookings.TempRequestsModel> TempRequests { get; set; }
    }
}
