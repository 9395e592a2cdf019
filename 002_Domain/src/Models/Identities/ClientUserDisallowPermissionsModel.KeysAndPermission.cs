/*
 * Partial declaration holding the keys of one permission denied to a client user: the user id and
 * the ClientUserPermissionsModel that the permission id points to.
 */
using Domain.Models.Base;

namespace Domain.Models.Identities
{
    public partial class ClientUserDisallowPermissionsModel : ModifyDateTimeWithUserModel, Contracts.IEntity
    {

        /// <summary>
        /// The id behind the ClientUser navigation.
        /// </summary>
        public int ClientUserId { get; set; }


        public int ClientUserPermissionId { get; set; }
        public virtual ClientUserPermissionsModel ClientUserPermission { get; set; }
    }
}
