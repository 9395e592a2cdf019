/*
 * Log entry for a provider call made for a client, with an optional reservation id and the request
 * and response records.
 */
namespace Domain.MongoModels.LogMessages
{
    public class ProviderRequestLogMessageModel: LogMessageBaseModel
    {
        public int ClientId { get; set; }
        public int ProviderId { get; set; }
        public string? ReservationId { get; set; }

        public ApiRequestLogMessageModel? ApiRequestLog { get; set; }
        public ApiResponseLogMessageModel? ApiResponseLog { get; set; }
    }
}
