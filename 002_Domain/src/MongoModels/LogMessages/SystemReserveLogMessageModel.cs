/*
 * Reservation log entry: client, provider, reservation id, system request and response bodies,
 * plus the provider search URL and the two search bodies named as compressed, held as strings.
 */
namespace Domain.MongoModels.LogMessages
{
    public class SystemReserveLogMessageModel: LogMessageBaseModel
    {
        public int ClientId { get; set; }
        public int ProviderId { get; set; }
        public string ReservationId { get; set; }

        public string? SystemRequestBody { get; set; }
        public string? SystemResponseBody { get; set; }

        public string? ProviderSearchRequestUrl { get; set; }
        public string? ProviderCompressedSearchRequestBody { get; set; }
        public string? ProviderCompressedSearchResponseBody { get; set; }
    }
}
