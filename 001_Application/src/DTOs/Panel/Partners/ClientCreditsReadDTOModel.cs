/*
 * Extends the credit-change input with read-side text: a combined date-time string, the change
 * type's and client's display names, and a system-added flag with its own display text.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientCreditsReadDTOModel : ClientCreditsDTOModel
{
    public string ChangeDateTime { get; set; }

    [Display(Name = nameof(SharedResources.ChangeType), ResourceType = typeof(SharedResources))]
    public string ChangeTypeName { get; set; }


    [Display(Name = nameof(SharedResources.Client), ResourceType = typeof(SharedResources))]
    public string ClientName { get; set; }

    public bool IsAddedBySystem { get; set; }

    public string IsAddedBySystemText { get; set; }
}
