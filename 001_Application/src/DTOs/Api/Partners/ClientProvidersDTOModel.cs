/*
 * Links one client to one provider, flagging whether the link is active and whether reserving is
 * allowed, with both full objects attached.
 */
namespace Application.DTOs.Api.Partners
{
    public class ClientProvidersDTOModel
    {
        public int ProviderId { get; set; }
        public int ClientId { get; set; }
        public bool IsActive { get; set; }
        public bool IsAllowedToReserve { get; set; }
        public ClientsDTOModel Client { get; set; } = null!;
        public ProvidersDTOModel Provider { get; set; } = null!;
    }
}
