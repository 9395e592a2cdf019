/*
 * Retrieves a provider's basket by sending a request to /flight/booking/getBasket with headers
 * from the proposal reference. It logs the exchange as a Retrieve action and marks success when
 * the reply is HTTP 200 with a positive BasketId. Unlike the other booking clients, it takes a
 * bare client ID and a ProvidersModel instead of a client-provider record, so callers pass the two
 * separately.
 */
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.Contracts.Infrastructure.Shared;
using Domain.Enums;
using System.Net;
using Application.Contracts.Application.Logger.Api;
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Infrastructure.Extentions;
using Domain.Models.Partners;
using Application.Objects.Shared;

namespace Infrastructure.WebServices.Api.FlightServices.Turna;

public class TurnaGetBasketRestClient : IScoped, ITurnaGetBasketRestClient
{
    private readonly IHttpRestClient _httpRestClient;
    private readonly IProviderRequestLogger _providerRequestLogger;

    public TurnaGetBasketRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger providerRequestLogger)
    {
        _httpRestClient = httpRestClient;
        _providerRequestLogger = providerRequestLogger;
    }

    public async Task<ApiResponse<TurnaGetBasketResponseDTOModel>> SendRequest(string reservationID, string flightProposalReferenceEx,
        TurnaGetBasketRequestDTOModel request, int ClientId, ProvidersModel provider)
    {
        var headers = flightProposalReferenceEx.ToTurnaRequestHeaders();

        var apiRequest = new ApiRequest()
        {
            ApiType = ApiType.SOAP,
            Data = request,
            Url = provider.URL + "/flight/booking/getBasket",
            HttpRequestDataType = HttpRequestDataType.Json,
            Timeout = 0,
            Headers = headers
        };

        var response = await _httpRestClient.Send<TurnaGetBasketResponseDTOModel>(apiRequest);

        // The provider ID for the log is read from provider.Id, while the client ID is the
        // caller's argument and is not checked against the provider here.
        _providerRequestLogger.Write
            (apiRequest,response,LogActionType.Retrieve,reservationID, ClientId, provider.Id);

        response.IsSuccess = response.StatusCode == HttpStatusCode.OK &&
                             response.Response is not null &&
                             response.Response.BasketId > 0;

        return response;
    }
}
