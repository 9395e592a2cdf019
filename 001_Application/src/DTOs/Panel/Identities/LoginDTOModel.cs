using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for login.
/// </summary>
public class LoginDTOModel
{
    /// <summary>
    /// Gets or sets the username of the user.
    /// </summary>
    [Display(Name = "UserName", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Username { get; set; } = null!;

    /// <summary>
    /// Gets or sets the password of the user.
    /// </summary>
    [Display(Name = "Password", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string Password { get; set; } = null!;

    /// <summary>
    /// Gets or sets the text of the captcha.
    /// </summary>
    [Display(Name = "Captcha", ResourceType = typeof(SharedResources))]
    public string? CaptchaText { get; set; }
}
