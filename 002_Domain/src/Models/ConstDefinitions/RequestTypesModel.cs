/*
 * Lookup of request types, with _EN and _FA titles, that RequestsModel references through
 * RequestTypeId. The constructor starts the Requests collection empty.
 */
using Domain.Models.Base;
using Domain.Models.VairableDefinitions;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class RequestTypesModel : IdentifierModel, Contracts.IEntity
    {
        public RequestTypesModel()
        {
            Requests = new HashSet<Bookings.RequestsModel>();
        }

        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public ICollection<Bookings.RequestsModel> Requests { get; set; }

    }
}
