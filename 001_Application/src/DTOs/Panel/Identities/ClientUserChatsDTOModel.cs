using Newtonsoft.Json;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for client user chats.
/// </summary>
public class ClientUserChatsDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the chat.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the full name of the user.
    /// </summary>
    public string UserFullName { get; set; } = null!;

    /// <summary>
    /// Gets or sets the date and time of the last chat.
    /// </summary>
    public string LastChatRegDateTime { get; set; } = null!;

    /// <summary>
    /// Gets or sets the ID of the client user.
    /// </summary>
    public int ClientUserId { get; set; }

    /// <summary>
    /// Gets or sets the time elapsed since the last chat.
    /// </summary>
    public string TimeAgo { get; set; } = null!;

    /// <summary>
    /// Gets or sets the path to the user's picture.
    /// </summary>
    public string UserPicPath { get; set; } = null!;

    /// <summary>
    /// Gets or sets a value indicating whether the user has any unanswered chats.
    /// </summary>
    public bool HasUnanwerdChat { get; set; }

    /// <summary>
    /// Gets or sets the last message in the chat.
    /// </summary>
    public string LastMessage { get; set; } = null!;

    /// <summary>
    /// Gets or sets the original date and time of the last chat.
    /// </summary>
    [JsonIgnore]
    public DateTime? LastChatRegDateTime_Orginal { get; set; }
}
