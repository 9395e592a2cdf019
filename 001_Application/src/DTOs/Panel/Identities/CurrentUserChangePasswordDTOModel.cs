using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for changing the password of the current user.
/// </summary>
public class CurrentUserChangePasswordDTOModel
{
    /// <summary>
    /// Gets or sets the current password of the user.
    /// </summary>
    [Display(Name = "CurrentPassword", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string CurrentPassword { get; set; } = null!;

    /// <summary>
    /// Gets or sets the new password of the user.
    /// </summary>
    [Display(Name = "NewPassword", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(6, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string NewPassword { get; set; } = null!;

    /// <summary>
    /// Gets or sets the re-entered new password of the user.
    /// </summary>
    [Display(Name = "ReNewPassword", ResourceType = typeof(SharedResources))]
    [Compare(nameof(NewPassword), ErrorMessageResourceName = nameof(SharedResources.FieldsDoNotMatchErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string ReNewPassword { get; set; } = null!;
}
