/*
 * Records one permission denied to a system user, linking a UsersModel through SystemUserId to a
 * SystemUserPermissionsModel.
 */
using Domain.Models.Base;

namespace Domain.Models.Identities
{
    public class SystemUserDisallowPermissionsModel : ModifyDateTimeWithUserModel, Contracts.IEntity
    {
        public int SystemUserId { get; set; }
        public UsersModel SystemUser { get; set; }


        public int SystemUserPermissionId { get; set; }
        public virtual SystemUserPermissionsModel SystemUserPermission { get; set; }
    }

}
