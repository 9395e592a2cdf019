/*
 * Lookup of user groups, each with two names, an IsActive flag and its member users. Users
 * reference a group through the required UserGroupId.
 */
using Domain.Models.Base;
using System.Collections.Generic;

namespace Domain.Models.ConstDefinitions
{
    public class UserGroupsModel : IdentifierModel, Contracts.IEntity
    {
        public UserGroupsModel()
        {
            Users = new HashSet<Identities.UsersModel>();
        }

        public string Name_EN { get; set; }

        public string Name_FA { get; set; }

        public bool IsActive { get; set; }

        public ICollection<Identities.UsersModel> Users { get; set; }
    }
}
