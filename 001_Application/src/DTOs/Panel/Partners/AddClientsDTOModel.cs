/*
 * Carries the form input for creating a client together with its login user: a client record, a
 * user record, and two password-and-confirmation pairs, one for API access and one for the user.
 * Every label and validation message is looked up in SharedResources by resource name, so renaming
 * a resource key breaks the matching attribute.
 */
using Application.DTOs.Panel.Identities;

namespace Application.DTOs.Panel.Partners;

public class AddClientsDTOModel
{
    [Display(Name = nameof(SharedResources.APIPassword), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string APIPassword { get; set; }

    /// <summary>
    /// The length limits sit on the confirmation, not on APIPassword. Because Compare demands
    /// equality, a passing pair still has a 6–20 character password: a 25-character password fails
    /// through this field's MaxLength.
    /// </summary>
    [Display(Name = nameof(SharedResources.APIRePassword), ResourceType = typeof(SharedResources))]
    [Compare(nameof(APIPassword), ErrorMessageResourceName = nameof(SharedResources.FieldsDoNotMatchErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(6, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string APIRePassword { get; set; }



    [Display(Name = nameof(SharedResources.UserPassword), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(6, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(20, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string UserPassword { get; set; }

    /// <summary>
    /// Compare tests plain equality with UserPassword. There is no Required here, so a null
    /// confirmation fails only because it differs from the required password.
    /// </summary>
    [Display(Name = nameof(SharedResources.UserRePassword), ResourceType = typeof(SharedResources))]
    [Compare(nameof(UserPassword), ErrorMessageResourceName = nameof(SharedResources.FieldsDoNotMatchErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string UserRePassword { get; set; }

    public UsersDTOModel User { get; set; }
    public ClientsDTOModel Client { get; set; }
}
