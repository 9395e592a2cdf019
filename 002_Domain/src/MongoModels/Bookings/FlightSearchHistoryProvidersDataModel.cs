/*
 * Per-provider summary of one search: result count and execution time, both zero by default.
 */
namespace Domain.MongoModels.Bookings
{
    public class FlightSearchHistoryProvidersDataModel
    {
        public int ProviderId { get; set; }
        public int ResultCount { get; set; } = 0;
        public long ExecTime { get; set; } = 0;
    }
}
