using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.Identities;

/// <summary>
/// Each row takes one permission away from one client user.
/// </summary>
public class ClientUserDisallowPermissionsModel : ModifyDateTimeWithUserModel, IEntity
{
    public int ClientUserId { get; set; }
    public UsersModel ClientUser { get; set; }

    public int ClientUserPermissionId { get; set; }
    public virtual ClientUserPermissionsModel ClientUserPermission { get; set; }
}
