/*
 * Holds one int count for a client and provider pair.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientProviderCountDTOModel
{
    public int ClientId { get; set; }
    public int ProviderId { get; set; }
    public int Count { get; set; }
}
