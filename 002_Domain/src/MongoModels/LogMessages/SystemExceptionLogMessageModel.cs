/*
 * Log entry pairing an untyped response error object with an exception.
 */
namespace Domain.MongoModels.LogMessages
{
    public class SystemExceptionLogMessageModel: LogMessageBaseModel
    {
        public object ResponseError { get; set; }
        public Exception SystemExeption { get; set; }
    }
}
