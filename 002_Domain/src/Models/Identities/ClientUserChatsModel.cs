/*
 * A chat thread tied to one client user. It keeps summary fields for the latest message and a flag
 * for each side that has unanswered chat, and it collects the thread's messages.
 */
using Domain.Models.Base;

namespace Domain.Models.Identities;

public class ClientUserChatsModel : IdentifierModel
{
    #region Constructor
    public ClientUserChatsModel()
    {
        // Starts as an empty set rather than null, so messages can be added to a new chat at once.
        ClientUserChatDetails = new HashSet<ClientUserChatDetailsModel>();
    }
    #endregion Constructor

    public DateTime RegDateTime { get; set; }
    public DateTime LastChatRegDateTime { get; set; }
    public string LastMessageText { get; set; }

    public bool AdminHasUnanwerdChat { get; set; }
    public bool ClientUserHasUnanwerdChat { get; set; }

    public int ClientUserId { get; set; }
    public virtual UsersModel ClientUser { get; set; }

    public virtual ICollection<ClientUserChatDetailsModel> ClientUserChatDetails { get; set; }
}
