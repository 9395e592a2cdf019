/*
 * Raw exchange with one provider for a search: request URL, request and response headers and
 * bodies as bytes, result count and execution time.
 */
namespace Domain.MongoModels.Bookings
{
    public class FlightSearchProviderDataModel
    {
        public int ProviderId { get; set; }
        public string? RequestUrl { get; set; }
        public List<KeyValuePair<string, string>>? RequesHeaders { get; set; }
        public byte[]? Request { get; set; }
        public List<KeyValuePair<string, string>>? ResponseHeaders { get; set; }
        public byte[]? Response { get; set; }
        public int ResultCount { get; set; } = 0;
        public long ExecTime { get; set; } = 0;
    }
}
