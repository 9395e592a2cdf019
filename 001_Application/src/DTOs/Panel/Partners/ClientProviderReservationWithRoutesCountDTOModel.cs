/*
 * One grouped count: a raw int reservation status id with client, provider and route, and a long
 * total.
 */
using Domain.Enums;

namespace Application.DTOs.Panel.Partners;

public class ClientProviderReservationWithRoutesCountDTOModel
{
    public int RequestReserveStatusTypeId { get; set; }
    public int ClientId { get; set; }
    public int ProviderId { get; set; }
    public string Route { get; set; }
    public long Count { get; set; }
}
