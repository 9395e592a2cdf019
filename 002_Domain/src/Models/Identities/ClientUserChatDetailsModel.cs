/*
 * One message inside a client user chat. It holds text or, when IsFileMessage is set, a file path,
 * along with the chat it belongs to and its sender.
 */
using Domain.Models.Base;

namespace Domain.Models.Identities;

public class ClientUserChatDetailsModel : ModifyDateTimeWithUserModel
{
    public string Text { get; set; }

    public bool IsFileMessage { get; set; }
    public string FileMessagePath { get; set; }

    public int ClientUserChatId { get; set; }
    public virtual ClientUserChatsModel ClientUserChat { get; set; }

    public int MessageOwnerUserId { get; set; }
    public virtual UsersModel MessageOwnerUser { get; set; }
}
