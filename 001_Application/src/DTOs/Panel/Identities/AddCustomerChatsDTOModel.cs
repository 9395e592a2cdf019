using Application.Enums.Panel;
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for adding customer chats.
/// </summary>
public class AddCustomerChatsDTOModel
{
    /// <summary>
    /// Gets or sets the text message.
    /// </summary>
    public string? Text { get; set; }

    /// <summary>
    /// Gets or sets the file message path.
    /// </summary>
    public string? FileMessagePath { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the message is a file message.
    /// </summary>
    public bool IsFileMessage { get; set; }

    /// <summary>
    /// Gets or sets the ID of the client user.
    /// </summary>
    public int ClientUserId { get; set; }
}
