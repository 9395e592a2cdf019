using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for changing a user's or client's password.
/// </summary>
public class ChangePasswordDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the user or client.
    /// </summary>
    [Required]
    public int UserOrClientId { get; set; }

    /// <summary>
    /// Gets or sets the username of the user or client.
    /// </summary>
    [Display(Name = "UserName", ResourceType = typeof(SharedResources))]
    public string? Username { get; set; }

    /// <summary>
    /// Gets or sets the new password of the user or client.
    /// </summary>
    [Display(Name = "Password", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(6, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string? Password { get; set; }

    /// <summary>
    /// Gets or sets the confirmation of the new password.
    /// </summary>
    [Display(Name = "RePassword", ResourceType = typeof(SharedResources))]
    [Compare(nameof(Password), ErrorMessageResourceName = nameof(SharedResources.FieldsDoNotMatchErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string? RePassword { get; set; }
}
