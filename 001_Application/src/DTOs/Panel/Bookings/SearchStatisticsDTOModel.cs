/*
 * Represents one search statistics row. ClientId and ProviderId are nullable, so a row may have no
 * client or provider. The four counters are longs with no JSON converter.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class SearchStatisticsDTOModel
    {
        public int Id { get; set; }
        public int? ClientId { get; set; }
        public int? ProviderId { get; set; }
        public string ProviderName { get; set; }
        public string ClientName { get; set; }

        public long TotalSearchCount { get; set; }
        public long SuccessCount { get; set; }
        public long TimeoutCount { get; set; }
        public long ErrorCount { get; set; }
    }
}
