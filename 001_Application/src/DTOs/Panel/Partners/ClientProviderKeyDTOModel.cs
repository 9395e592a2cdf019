/*
 * Client and provider ids, either of which may be null.
 */
namespace Application.DTOs.Panel.Partners;

public class ClientProviderKeyDTOModel
{
    public int? ClientId { get; set; }
    public int? ProviderId { get; set; }
}
