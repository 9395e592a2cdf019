namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for client user chat details.
/// </summary>
public class ClientUserChatDetailsDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the chat.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the registration date and time of the chat.
    /// </summary>
    public string RegDateTime { get; set; } = null!;

    /// <summary>
    /// Gets or sets the full name of the user.
    /// </summary>
    public string UserFullName { get; set; } = null!;

    /// <summary>
    /// Gets or sets the file message path.
    /// </summary>
    public string? FileMessagePath { get; set; }

    /// <summary>
    /// Gets or sets the text of the chat.
    /// </summary>
    public string? Text { get; set; }

    /// <summary>
    /// Gets or sets the user ID.
    /// </summary>
    public int UserId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the message is sent by the current user.
    /// </summary>
    public bool IsMyMessage { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the message is sent by an admin.
    /// </summary>
    public bool IsAdminMessage { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the message is a file message.
    /// </summary>
    public bool IsFileMessage { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the current user is an admin.
    /// </summary>
    public bool IsCurrentUserAsAdmin { get; set; }

    /// <summary>
    /// Gets or sets the file extension of the file message.
    /// </summary>
    public string? FileExtention { get; set; }
}
