/*
 * Lookup of calendar types that users reference by CalendarTypeId. The constructor starts the
 * Users collection empty, although the property itself is declared nullable.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class CalendarTypesModel : IdentifierModel, Contracts.IEntity
    {
        public CalendarTypesModel()
        {
            Users = new HashSet<Identities.UsersModel>();
        }

                
        public string Name { get; set; }

        public virtual ICollection<Identities.UsersModel>? Users { get; set; }

    }
}
