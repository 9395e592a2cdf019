/*
 * Wraps an exception in a system-sourced Retrieve log message stamped with the UTC time, and hands
 * it to the logger manager's error path.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Domain.Enums;
using Domain.MongoModels.LogMessages;

namespace Application.Logger.Api;

public class UpdateRequestForRetrieveExceptionLogger : IUpdateRequestForRetrieveExceptionLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public UpdateRequestForRetrieveExceptionLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    public void Write(Exception exception)
    {
        // This goes through the generic LogError overload, which writes the message as JSON.
        _loggerManager.LogError(new UpdateRequestForRetrieveLogMessageModel
        {
            LogActionType = LogActionType.Retrieve,
            LogDateTime = DateTime.UtcNow,
            LogSourceType = LogSourceType.System,
            SystemExeption = exception
        });
    }
}
