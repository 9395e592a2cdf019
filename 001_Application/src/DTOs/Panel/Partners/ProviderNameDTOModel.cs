/*
 * Pairs a provider id with its display name for lists.
 */
namespace Application.DTOs.Panel.Partners;

public class ProviderNameDTOModel
{
    public int ProviderId { get; set; }
    public string ProviderName { get; set; }
}
