/*
 * Links one client to one provider, with separate flags for whether this pairing is active and
 * whether it is allowed to reserve.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.Partners;

public class ClientProvidersModel : ModifyDateTimeWithUserModel, IEntity
{
    public int ClientId { get; set; }
    public ClientsModel Client { get; set; }

    public int ProviderId { get; set; }
    public ProvidersModel Provider { get; set; }

    public bool IsAllowedToReserve { get; set; }
    public bool IsActive { get; set; }
}
