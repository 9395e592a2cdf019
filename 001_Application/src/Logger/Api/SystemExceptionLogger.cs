/*
 * Records a system exception at error level, tagged with the System source and the SystemException
 * action. Next to the exception it stores a ResponseErrorDTOModel and the current UTC time.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.DTOs.Api.BaseDTOModels;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;

namespace Application.Logger.Api;

public class SystemExceptionLogger : ISystemExceptionLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public SystemExceptionLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    /// <summary>
    /// Both arguments are stored as given, and neither is checked for null here.
    /// </summary>
    public void Write(ResponseErrorDTOModel responseError, Exception exception)
    {
        var systemExceptionLogMessageModel = new SystemExceptionLogMessageModel
        {
            LogActionType = LogActionType.SystemException,
            LogDateTime = DateTime.UtcNow,
            ResponseError = responseError,
            LogSourceType = LogSourceType.System,
            SystemExeption = exception
        };
        _loggerManager.LogError(systemExceptionLogMessageModel);
    }
}
