/*
 * Records a ticket issue call at info level. Write serializes the issue request and response DTOs
 * to JSON with Newtonsoft, then logs them with the reservation, client and provider IDs under the
 * Issue action and the System source.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Domain.Enums;
using Domain.MongoModels.LogMessages;
using System;
using Newtonsoft.Json;

namespace Application.Logger.Api;

public class SystemIssueLogger : ISystemIssueLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public SystemIssueLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    /// <summary>
    /// providerId comes before clientId in the parameters, so callers passing two bare ints must
    /// keep them in this order.
    /// </summary>
    public void Write(string reservationID, IssueTicketRequestDTOModel issueRequest, IssueTicketResponseDTOModel issueResponse, int providerId, int clientId)
    {
        _loggerManager.LogInfo(new SystemIssueLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            ClientId = clientId,
            LogSourceType = LogSourceType.System,
            LogActionType = LogActionType.Issue,
            ReservationId = reservationID,
            ProviderId = providerId,
            SystemRequestBody = JsonConvert.SerializeObject(issueRequest),
            SystemResponseBody = JsonConvert.SerializeObject(issueResponse)
        });
    }
}
