/*
 * Records a reservation call at info level, with its request and response DTOs serialized to JSON.
 * It also looks in the stored flight search for the data kept for the given provider. From that
 * data it attaches the provider's search request URL, and its request and response bytes as Base64
 * text.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using Domain.MongoModels.LogMessages;
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Application.Logger.Api;

public class SystemReserveLogger : ISystemReserveLogger, ISingleton
{
    private readonly ILoggerManager _loggerManager;

    public SystemReserveLogger(ILoggerManager loggerManager)
    {
        _loggerManager = loggerManager;
    }

    public void Write(string reservationID, BookingRequestDTOModel reserveRequest, BookingResponseDTOModel reserveResponse, FlightSearchesModel flightSearch, int providerId, int clientId)
    {
        // Takes the first search data entry whose ProviderId matches, or null when none matches.
        // flightSearch and its FlightSearchProvidersData must be non-null.
        var flightProvider = flightSearch.FlightSearchProvidersData.FirstOrDefault(c => c.ProviderId == providerId);

        // With no match, the URL and both Base64 fields are null. With a match, Request and
        // Response must be non-null and are encoded whole as they are, for example 3 bytes become
        // 4 Base64 characters.
        _loggerManager.LogInfo(new SystemReserveLogMessageModel
        {
            LogDateTime = DateTime.UtcNow,
            ClientId = clientId,
            LogSourceType = LogSourceType.System,
            LogActionType = LogActionType.Reserve,
            ReservationId = reservationID,
            ProviderId = providerId,
            SystemRequestBody = JsonConvert.SerializeObject(reserveRequest),
            SystemResponseBody = JsonConvert.SerializeObject(reserveResponse),
            ProviderSearchRequestUrl = flightProvider?.RequestUrl,
            ProviderCompressedSearchRequestBody = flightProvider == null ? null : System.Convert.ToBase64String(flightProvider.Request, 0, flightProvider.Request.Length),
            ProviderCompressedSearchResponseBody = flightProvider == null ? null : System.Convert.ToBase64String(flightProvider.Response, 0, flightProvider.Response.Length),
        });
    }
}
