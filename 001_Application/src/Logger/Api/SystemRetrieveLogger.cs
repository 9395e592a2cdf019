/*
 * Records a PNR retrieve call at info level. Write serializes the retrieve request and response
 * DTOs to JSON, then logs them with the reservation, client and provider IDs under the Retrieve
 * action and the System source.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;
using Newtonsoft.Json;

namespace Application.Logger.Api;

public class SystemRetrieveLogger : ISystemRetrieveLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public SystemRetrieveLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    /// <summary>
    /// As in the issue logger, providerId comes before clientId, so positional int arguments must
    /// follow that order.
    /// </summary>
    public void Write(
        string reservationID,
        RetrievePNRRequestDTOModel retrieveRequest,
        RetrievePNRResponseDTOModel retrieveResponse,
        int providerId,
        int clientId)
    {
        _loggerManager.LogInfo(new SystemRetrieveLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            ClientId = clientId,
            LogSourceType = LogSourceType.System,
            LogActionType = LogActionType.Retrieve,
            ReservationId = reservationID,
            ProviderId = providerId,
            SystemRequestBody = JsonConvert.SerializeObject(retrieveRequest),
            SystemResponseBody = JsonConvert.SerializeObject(retrieveResponse)
        });
    }
}
