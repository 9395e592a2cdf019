/*
 * Records one provider authentication HTTP exchange at info level, tagged with the provider's ID
 * and the ProviderAuthentication action. Write copies the request's API type, headers, URL,
 * timeout and data format, and serializes its Data to JSON. It copies the response's raw content,
 * headers, status and elapsed milliseconds into nested log models.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Partners;
using Domain.MongoModels.LogMessages;
using System;
using Newtonsoft.Json;

namespace Application.Logger.Api;

public class ProviderAuthenticationLogger : IProviderAuthenticationLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public ProviderAuthenticationLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    /// <summary>
    /// T only fixes the ApiResponse type. Nothing of type T is read here, only Content and the
    /// status and timing fields.
    /// </summary>
    public void Write<T>(
        ApiRequest request,
        ApiResponse<T> response,
        ProvidersModel provider)
    {
        // provider must be non-null, because its Id is read without a check. The same holds for
        // request and response.
        _loggerManager.LogInfo(new ProviderAuthenticationLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            LogSourceType = LogSourceType.Provider,
            LogActionType = LogActionType.ProviderAuthentication,
            ProviderId = provider.Id,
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
