/*
 * Lookup of creation methods that RequestsModel references through RequestCreationMethodTypeId.
 * Its Requests collection starts empty, and temp requests reference it without an inverse
 * collection here.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class RequestCreationMethodTypesModel : IdentifierModel, Contracts.IEntity
    {
        public RequestCreationMethodTypesModel()
        {
            Requests = new HashSet<Bookings.RequestsModel>();
        }

        public string Name_EN { get; set; }
        public string Name_FA { get; set; }

        public virtual ICollection<Bookings.RequestsModel> Requests { get; set; }
    }
}
