/*
 * Represents one statistics row for a client and provider pair, with route data and nine long
 * outcome counters. The Id here is a string. Unlike the aggregate summary, the counters carry no
 * JsonConverter attribute, so Newtonsoft writes them with its default long handling.
 */
using Application.Utilities;
using Newtonsoft.Json;

namespace Application.DTOs.Panel.Bookings
{
    public class SearchAndReservationStatisticsDTOModel
    {
        public string Id { get; set; }
        public int ClientId { get; set; }
        public int ProviderId { get; set; }
        public string? Route { get; set; }
        public string? Origin { get; set; }
        public string? Destination { get; set; }
        public string? ClientName { get; set; }
        public string ProviderName { get; set; }

        public long TotalSearchCount { get; set; }
        public long SearchSuccessCount { get; set; }
        public long SearchTimeoutCount { get; set; }
        public long SearchErrorCount { get; set; }
        public long ReserveCancelCount { get; set; }
        public long ReserveFailedCount { get; set; }
        public long IssueSuccessCount { get; set; }
        public long IssueFailedCount { get; set; }
        public long RefundedCount { get; set; }
    }
}
