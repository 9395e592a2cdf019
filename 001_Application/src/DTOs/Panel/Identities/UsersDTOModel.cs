using Application.Enums.Panel;
using Application.Resources.Panel;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for users.
/// </summary>
public class UsersDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the user.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the ID of the user group.
    /// </summary>
    [Display(Name = "UserGroup", ResourceType = typeof(SharedResources))]
    public int UserGroupId { get; set; }

    /// <summary>
    /// Gets or sets the name of the user group.
    /// </summary>
    [Display(Name = "UserGroup", ResourceType = typeof(SharedResources))]
    public string UserGroupName { get; set; } = null!;

    /// <summary>
    /// Gets or sets the full name of the user.
    /// </summary>
    [Display(Name = "Name", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(5, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string UserFullName { get; set; } = null!;

    /// <summary>
    /// Gets or sets the username of the user.
    /// </summary>
    [Display(Name = "UserName", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MinLength(3, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [MaxLength(50, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^\w+$", ErrorMessageResourceName = nameof(SharedResources.InvalidFormatErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string UserName { get; set; } = null!;

    /// <summary>
    /// Gets or sets the activation status of the user.
    /// </summary>
    [Display(Name = "Status", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public ActiveStatus IsActive { get; set; }

    /// <summary>
    /// Gets or sets the name of the activation status.
    /// </summary>
    public string? IsActiveName { get; set; }

    /// <summary>
    /// Gets or sets the language ID of the user.
    /// </summary>
    [Display(Name = "Language", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int LanguageId { get; set; }

    /// <summary>
    /// Gets or sets the calendar type ID of the user.
    /// </summary>
    [Display(Name = "CalendarType", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int CalendarTypeId { get; set; }

    /// <summary>
    /// Gets or sets the time zone of the user.
    /// </summary>
    [Display(Name = "TimeZone", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string TimeZone { get; set; } = null!;

    /// <summary>
    /// Gets or sets the password hash of the user.
    /// </summary>
    [JsonIgnore]
    public string? PasswordHash { get; set; }

    /// <summary>
    /// Gets or sets the telephone number of the user.
    /// </summary>
    [Display(Name = "TelNo", ResourceType = typeof(SharedResources))]
    [StringLength(15, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^(\+\d{1,3}[- ]?)?\d{10}$", ErrorMessageResourceName = nameof(SharedResources.InvalidFormatErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string? TelNo { get; set; }

    /// <summary>
    /// Gets or sets the address of the user.
    /// </summary>
    [Display(Name = "Address", ResourceType = typeof(SharedResources))]
    [StringLength(500, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string? Address { get; set; }

    /// <summary>
    /// Gets or sets the website of the user.
    /// </summary>
    [Display(Name = "Website", ResourceType = typeof(SharedResources))]
    [StringLength(100, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^(http:\/\/www\.|https:\/\/www\.|http:\/\/|https:\/\/)?[a-z0-9]+([\-\.]{1}[a-z0-9]+)*\.[a-z]{2,5}(:[0-9]{1,5})?(\/.*)?$", ErrorMessageResourceName = nameof(SharedResources.InvalidFormatErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string? Website { get; set; }

    /// <summary>
    /// Gets or sets the mobile number of the user.
    /// </summary>
    [Display(Name = "MobNo", ResourceType = typeof(SharedResources))]
    [StringLength(11, ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^09\d{9}$", ErrorMessageResourceName = nameof(SharedResources.InvalidFormatErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string? MobNo { get; set; }

    /// <summary>
    /// Gets or sets the email address of the user.
    /// </summary>
    [Display(Name = "Email", ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [RegularExpression(@"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$", ErrorMessageResourceName = nameof(SharedResources.InvalidFormatErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public string EMail { get; set; } = null!;

    /// <summary>
    /// Gets or sets the preferred language of the user.
    /// </summary>
    public string? Language { get; set; }

    /// <summary>
    /// Gets or sets the ID of the client.
    /// </summary>
    public int? ClientId { get; set; }

    /// <summary>
    /// Gets or sets the name of the client.
    /// </summary>
    public string? ClientName { get; set; }

    /// <summary>
    /// Gets or sets the calendar type of the user.
    /// </summary>
    public string? CalendarTypeName { get; set; }

    /// <summary>
    /// Gets or sets the language culture of the user.
    /// </summary>
    public string LanguageCulture { get; set; } = null!;
}
