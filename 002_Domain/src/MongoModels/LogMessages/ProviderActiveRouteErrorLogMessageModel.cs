/*
 * Log entry for a provider active-route error, holding the provider id and the optional request
 * and response records.
 */
namespace Domain.MongoModels.LogMessages
{
    public class ProviderActiveRouteErrorLogMessageModel: LogMessageBaseModel
    {
        public int ProviderId { get; set; }

        public ApiRequestLogMessageModel? ApiRequestLog { get; set; }
        public ApiResponseLogMessageModel? ApiResponseLog { get; set; }
    }
}
