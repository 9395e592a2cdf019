/*
 * Log entry for a failed provider search for a client, with the request and response records.
 */
namespace Domain.MongoModels.LogMessages
{
    public class ProviderSearchErrorLogMessageModel: LogMessageBaseModel
    {
        public int ClientId { get; set; }
        public int ProviderId { get; set; }

        public ApiRequestLogMessageModel? ApiRequestLog { get; set; }
        public ApiResponseLogMessageModel? ApiResponseLog { get; set; }
    }
}
