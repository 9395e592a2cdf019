/*
 * Log entry for a provider authentication exception, with provider type, provider id and the
 * exception object.
 */
using Domain.Enums;

namespace Domain.MongoModels.LogMessages
{
    public class ProviderAuthenticationExceptionLogMessageModel: LogMessageBaseModel
    {
        public ProviderType ProviderType { get; set; }
        public int ProviderId { get; set; }
        public Exception Exception { get; set; }
    }
}
