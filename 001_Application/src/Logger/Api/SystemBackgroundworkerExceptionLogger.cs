/*
 * Records an exception thrown in a background worker at error level. The entry is tagged with the
 * System source and the SystemBackgroundworkerException action, and carries the current UTC time
 * and the exception itself.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;

namespace Application.Logger.Api;

public class SystemBackgroundworkerExceptionLogger : ISystemBackgroundworkerExceptionLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public SystemBackgroundworkerExceptionLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    public void Write(
        Exception exception)
    {
        // The model is built in a local first and then passed to LogError. No request, client or
        // provider data is attached.
        var systemBackgroundworkerExceptionLogMessageModel = new SystemBackgroundworkerExceptionLogMessageModel
        {
            LogActionType = LogActionType.SystemBackgroundworkerException,
            LogDateTime = DateTime.UtcNow,
            LogSourceType = LogSourceType.System,
            SystemExeption = exception
        };
        _loggerManager.LogError(systemBackgroundworkerExceptionLogMessageModel);
    }
}
