/*
 * Reads reservation details from Paximum by posting the request as JSON to
 * /bookingservice/getreservationdetail with the provider's APIKey as a bearer token. The exchange
 * is logged as a Retrieve action before success is derived from the response header. Like the
 * Leopard ticket client, it receives a ProvidersModel and a separate ClientId rather than a
 * ClientProvidersDTOModel. The log's provider ID therefore comes from provider.Id.
 */
using Domain.Enums;
using System.Net;
using Domain.Models.Partners;
using ClosedXML.Excel;
using Application.DTOs.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.Paximum.Issue;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.DTOs.Api.Partners;
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.Contracts.Infrastructure.Shared;
using Application.Objects.Shared;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using System.Net.Http.Headers;

namespace Infrastructure.WebServices.Api.FlightServices.Paximum;

public class PaximumGetReservationDetailRestClient : IPaximumGetReservationDetailRestClient, IScoped
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _providerRequestLogger;

    public PaximumGetReservationDetailRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger)
    {
        _httpRestClient = httpRestClient;
        _providerRequestLogger = providerRequestLogger;
    }

    /// <summary>
    /// provider must be non-null because its URL, APIKey and Id are all read; ClientId and
    /// reservationID only feed the log.
    /// </summary>
    public async Task<ApiResponse<PaximumGetReservationDetailResponseDTOModel>> SendRequest(string reservationID, PaximumGetReservationDetailRequestDTOModel request, int ClientId, ProvidersModel provider)
    {
        var apiRequest = new ApiRequest
        {
            ApiType = ApiType.Rest,
            Data = request,
            Url = provider.URL + "/bookingservice/getreservationdetail",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = [new KeyValuePair<string, string>("Authorization", "Bearer " + provider.APIKey)]
        };

        var response = await _httpRestClient.Send<PaximumGetReservationDetailResponseDTOModel>(apiRequest);
        _providerRequestLogger.Write(apiRequest, response, LogActionType.Retrieve, reservationID, ClientId, provider.Id);

        // Success requires HTTP 200, a parsed body, a Header and Header.Success true; the null
        // checks come first so a missing body or header yields false rather than an exception.
        response.IsSuccess = response.StatusCode == HttpStatusCode.OK && response.Response != null && response.Response.Header != null && response.Response.Header.Success;
        return response;
    }
}
