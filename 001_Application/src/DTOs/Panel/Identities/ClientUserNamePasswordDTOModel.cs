namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for client user's username and password.
/// </summary>
public class ClientUserNamePasswordDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the client user.
    /// </summary>
    public string? Id { get; set; }

    /// <summary>
    /// Gets or sets the text for the client user.
    /// </summary>
    public string? Text { get; set; }

    /// <summary>
    /// Gets or sets the data key for the client user.
    /// </summary>
    public string? Data_Key { get; set; }
}
