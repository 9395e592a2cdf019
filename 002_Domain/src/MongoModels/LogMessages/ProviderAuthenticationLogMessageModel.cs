/*
 * Log entry for provider authentication with a nullable provider id and optional request and
 * response records.
 */
namespace Domain.MongoModels.LogMessages
{
    public class ProviderAuthenticationLogMessageModel: LogMessageBaseModel
    {
        public int? ProviderId { get; set; }

        public ApiRequestLogMessageModel? ApiRequestLog { get; set; }
        public ApiResponseLogMessageModel? ApiResponseLog { get; set; }
    }
}
