using Application.Enums.Panel;
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for adding users.
/// </summary>
public class AddUsersDTOModel
{
    /// <summary>
    /// Gets or sets the password of the user.
    /// </summary>
    [Display(Name = "Password", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(6, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Password { get; set; } = null!;

    /// <summary>
    /// Gets or sets the re-entered password of the user.
    /// </summary>
    [Display(Name = "RePassword", ResourceType = typeof(SharedResources))]
    [Compare(nameof(Password), ErrorMessageResourceName = nameof(SharedResources.FieldsDoNotMatchErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string RePassword { get; set; } = null!;

    /// <summary>
    /// Gets or sets the ID of the user group.
    /// </summary>
    [Display(Name = "UserGroup", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int UserGroupId { get; set; }

    /// <summary>
    /// Gets or sets the user information.
    /// </summary>
    public UsersDTOModel User { get; set; } = null!;
}
