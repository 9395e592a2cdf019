namespace Application.DTOs.Panel.Identities;

/// <summary>
/// This class represents the DTO model for changing the language of the current user.
/// </summary>
public class CurrentUserChangeLanguageDTOModel
{
    /// <summary>
    /// Gets or sets the ID of the language.
    /// </summary>
    public int LanguageId { get; set; }
}
