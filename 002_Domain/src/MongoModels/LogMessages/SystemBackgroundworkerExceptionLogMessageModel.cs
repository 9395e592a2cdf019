/*
 * Log entry that carries only an exception from background work.
 */
namespace Domain.MongoModels.LogMessages
{
    public class SystemBackgroundworkerExceptionLogMessageModel: LogMessageBaseModel
    {
        public Exception SystemExeption { get; set; }
    }
}
