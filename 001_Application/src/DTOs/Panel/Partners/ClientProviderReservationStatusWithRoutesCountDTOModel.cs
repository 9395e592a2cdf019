/*
 * One row of long counters for each client, provider and route string, with one counter per
 * outcome: reservation cancelled, reservation failed, issue succeeded, issue failed and refunded.
 */
using Domain.Enums;

namespace Application.DTOs.Panel.Partners
{
    public class ClientProviderReservationStatusWithRoutesCountDTOModel
    {
        public int ClientId { get; set; }
        public int ProviderId { get; set; }
        public string Route { get; set; }
        public long ReserveCancelCount { get; set; }
        public long ReserveFailedCount { get; set; }
        public long IssueSuccessCount { get; set; }
        public long IssueFailedCount { get; set; }
        public long RefundedCount { get; set; }
    }
}
