/*
 * Lookup of passenger document types. RequestPassengersModel references it twice, through the
 * required Passenger_DocumentTypeId and the nullable RequestPassengerDocumentTypeId, while this
 * type exposes a single RequestPassengers collection, started empty.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class RequestPassengerDocumentTypesModel : IdentifierModel, Contracts.IEntity
    {
        public RequestPassengerDocumentTypesModel()
        {
            RequestPassengers = new HashSet<Bookings.RequestPassengersModel>();
        }

        public string Title_EN { get; set; }
        public string Title_FA { get; set; }

        public virtual ICollection<Bookings.RequestPassengersModel> RequestPassengers { get; set; }
    }
}
