/*
 * Lookup of permissions that can be denied to system users, with a system title and two display
 * titles. The constructor starts the collection of disallow rows empty.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.Identities
{
    public class SystemUserPermissionsModel:IdentifierModel, Contracts.IEntity
    {
        public SystemUserPermissionsModel()
        {
            SystemUserDisallowPermissions = new HashSet<SystemUserDisallowPermissionsModel>();
        }


        public string SystemTitle { get; set; }


        public string TitleFA { get; set; }
        public string TitleEN { get; set; }


        public virtual ICollection<SystemUserDisallowPermissionsModel> SystemUserDisallowPermissions { get; set; }

    }
}
