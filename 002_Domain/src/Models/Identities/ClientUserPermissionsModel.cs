/*
 * Lookup of permissions that can be denied to client users, with a system title and two display
 * titles. Each permission lists its disallow rows in a collection the constructor starts empty, so
 * rows can be added at once.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.Identities
{
    public class ClientUserPermissionsModel : IdentifierModel , Contracts.IEntity
    {
        public ClientUserPermissionsModel()
        {
            ClientUserDisallowPermissions = new HashSet<ClientUserDisallowPermissionsModel>();
        }


        public string SystemTitle { get; set; }


        public string TitleFA { get; set; }


        public string TitleEN { get; set; }


        public virtual ICollection<ClientUserDisallowPermissionsModel> ClientUserDisallowPermissions { get; set; }


    }
}
