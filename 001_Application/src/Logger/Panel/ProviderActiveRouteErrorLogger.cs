/*
 * Records a failed provider active-route exchange at error level under the
 * ProviderActiveRouteError action. Write takes only a provider ID, with no client or reservation.
 * It copies the request's headers, URL, timeout, data format and JSON-serialized Data, plus the
 * response's content, headers, status and elapsed milliseconds, into nested log models.
 */
using Application.Contracts.Application.Logger.Panel;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;
using Newtonsoft.Json;

namespace Application.Logger.Panel;

public class ProviderActiveRouteErrorLogger : IProviderActiveRouteErrorLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public ProviderActiveRouteErrorLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    /// <summary>
    /// T only fixes the ApiResponse type, and the logged body is its Content. request and response
    /// must be non-null, since their members are read directly.
    /// </summary>
    public void Write<T>(
        ApiRequest request,
        ApiResponse<T> response,
        int providerId)
    {
        _loggerManager.LogError(new ProviderActiveRouteErrorLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            LogSourceType = LogSourceType.Provider,
            LogActionType = LogActionType.ProviderActiveRouteError,
            ProviderId = providerId,
            ApiRequestLog = new ApiRequestLogMessageModel
            {
                ApiType = request.ApiType,
                Headers = request.Headers,
                Body = JsonConvert.SerializeObject(request.Data),
                HttpRequestDataType = request.HttpRequestDataType,
                Timeout = request.Timeout,
                Url = request.Url
            },
            ApiResponseLog = new ApiResponseLogMessageModel
            {
                Body = response.Content,
                Headers = response.ResponseHeaders,
                StatusCode = response.StatusCode,
                StatusText = response.StatusText,
                ExecTime = response.ElapsedMilliseconds
            }
        });
    }
}
