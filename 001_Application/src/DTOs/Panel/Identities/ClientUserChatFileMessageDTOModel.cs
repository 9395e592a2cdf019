namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for a client user chat file message.
/// </summary>
public class ClientUserChatFileMessageDTOModel
{
    /// <summary>
    /// Gets or sets the file message path.
    /// </summary>
    public string? FileMessagePath { get; set; }
}
