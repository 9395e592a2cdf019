using Application.Enums.Panel;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for user permissions.
/// </summary>
public class UserPermissionsDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the user.
    /// </summary>
    public int UserId { get; set; }

    /// <summary>
    /// Gets or sets the ID of the permission.
    /// </summary>
    public int PermissionId { get; set; }

    /// <summary>
    /// Gets or sets the system title of the permission.
    /// </summary>
    public string SystemTitle { get; set; } = null!;

    /// <summary>
    /// Gets or sets the title of the permission.
    /// </summary>
    public string Title { get; set; } = null!;

    /// <summary>
    /// Gets or sets the status of the permission.
    /// </summary>
    public ActiveStatus IsActive { get; set; }
}
