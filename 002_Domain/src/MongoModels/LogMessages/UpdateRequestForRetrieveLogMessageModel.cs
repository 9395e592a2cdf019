/*
 * Log entry holding only an exception object over the base fields.
 */
namespace Domain.MongoModels.LogMessages
{
    public class UpdateRequestForRetrieveLogMessageModel: LogMessageBaseModel
    {
        public Exception SystemExeption { get; set; }
    }
}
