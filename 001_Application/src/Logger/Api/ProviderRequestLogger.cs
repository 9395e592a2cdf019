/*
 * Records one provider HTTP exchange at info level, tagged with an action chosen by the caller, a
 * reservation ID, a client ID and a provider ID. Write builds a request log holding headers, URL,
 * timeout, data format and the JSON-serialized Data. It builds a response log holding raw content,
 * headers, status and elapsed milliseconds, then hands both to the logger manager.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;
using Newtonsoft.Json;

namespace Application.Logger.Api;

public class ProviderRequestLogger : IProviderRequestLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public ProviderRequestLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    /// <summary>
    /// Unlike the other provider loggers here, the action type comes from the caller, so this one
    /// method can log any LogActionType value. Newtonsoft writes a null request Data as the text
    /// null.
    /// </summary>
    public void Write<T>(
        ApiRequest request,
        ApiResponse<T> response,
        LogActionType actionType,
        string reservationID,
        int clientId,
        int providerId)
    {
        _loggerManager.LogInfo(new ProviderRequestLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            ClientId = clientId,
            LogSourceType = LogSourceType.Provider,
            LogActionType = actionType,
            ReservationId = reservationID,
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
