/*
 * Records a failed provider search exchange at error level under the ProviderSearch action. Write
 * takes the client and provider IDs from the ClientProvidersDTOModel. It copies the request's
 * headers, URL, timeout, data format and JSON-serialized Data, plus the response's content,
 * headers, status and elapsed milliseconds, into nested log models.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;
using Newtonsoft.Json;

namespace Application.Logger.Api;

public class ProviderSearchErrorLogger : IProviderSearchErrorLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public ProviderSearchErrorLogger(
        ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    public void Write<T>(
        ApiRequest request,
        ApiResponse<T> response,
        ClientProvidersDTOModel clientProvider)
    {
        // clientProvider must be non-null, since both IDs are read from it. request and response
        // must also be non-null, because their members are read without checks.
        _loggerManager.LogError(new ProviderSearchErrorLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            ClientId = clientProvider.ClientId,
            LogSourceType = LogSourceType.Provider,
            LogActionType = LogActionType.ProviderSearch,
            ProviderId = clientProvider.ProviderId,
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
