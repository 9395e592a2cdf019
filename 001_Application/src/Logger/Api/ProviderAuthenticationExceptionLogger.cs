/*
 * Records a provider authentication failure as an error entry. Write stamps the current UTC time,
 * marks the source as Provider and the action as ProviderAuthentication, and attaches the provider
 * type, the provider ID and the exception before handing the model to the shared logger manager.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;

namespace Application.Logger.Api;

public class ProviderAuthenticationExceptionLogger : IProviderAuthenticationExceptionLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public ProviderAuthenticationExceptionLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    public void Write(
        ProviderType providerType,
        int providerId,
        Exception exception)
    {
        // This goes to LogError, while the request loggers in this folder use LogInfo.
        _loggerManager.LogError(new ProviderAuthenticationExceptionLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            LogSourceType = LogSourceType.Provider,
            LogActionType = LogActionType.ProviderAuthentication,
            ProviderId = providerId,
            ProviderType = providerType,
            Exception = exception
        });
    }
}
