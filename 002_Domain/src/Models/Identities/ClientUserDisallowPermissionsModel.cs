/*
 * Adds a client user reference to what ModifyDateTimeWithUserModel already provides.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.Identities;

public partial class ClientUserDisallowPermissionsModel : ModifyDateTimeWithUserModel, IEntity
{
    public UsersModel ClientUser { get; set; }
}
