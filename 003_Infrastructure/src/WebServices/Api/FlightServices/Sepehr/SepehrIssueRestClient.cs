/*
 * Sends a Sepehr Book request for a reservation and returns the provider's booking response. The
 * JSON body goes to the provider's /Booking/V11/Book path with fixed content, accept and encoding
 * headers plus the provider's APIKey as a bearer token. A callback handed to Send re-reads the raw
 * content to fill in the error fields. The exchange is then logged as a Reserve action, and
 * IsSuccess is derived last from the status code and ExceptionType.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Sepehr.Issue.Request;
using Application.DTOs.Api.Flights.Sepehr.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;
using System.Net;

namespace Infrastructure.WebServices.Api.FlightServices.Sepehr
{
    public class SepehrIssueRestClient : ISepehrIssueRestClient, IScoped
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IProviderRequestLogger _flightRequestLog;
        public SepehrIssueRestClient(IHttpRestClient httpRestClient, IProviderRequestLogger flightRequestLog)
        {
            _httpRestClient = httpRestClient;
            _flightRequestLog = flightRequestLog;
        }

        public async Task<ApiResponse<SepehrBookResponseDTOModel>> SendRequestToServer(
            string reservationID,
            SepehrBookRequestDTOModel request,
            ClientProvidersDTOModel clientProvider)
        {
            // Only the Authorization value varies per provider. The other three headers are fixed
            // strings, matching those the Sepehr lock client sends.
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Content-Type", "application/json; charset=utf-8"),
                new KeyValuePair<string, string>("Accept", "application/json"),
                new KeyValuePair<string, string>("Accept-Encoding", "gzip, deflate"),
                new KeyValuePair<string, string>("Authorization", $"Bearer {clientProvider.Provider.APIKey}")
            };

            var apiRequest = new ApiRequest
            {
                ApiType = ApiType.REST,
                Data = request,
                Url = $"{clientProvider.Provider.URL}/Booking/V11/Book",//sepehr
                HttpRequestDataType = HttpRequestDataType.Json,
                Timeout = 0,
                Headers = headers,
            };

            // When Send invokes this callback, the raw Content is deserialized again as the same
            // DTO type. Only ErrorMessage and ExceptionType are copied onto the existing Response,
            // which lets the ExceptionType check below see the provider's error fields. Both the
            // Response and the parsed result must be non-null, as the ! operators assume.
            var apiResponse = await _httpRestClient.Send<SepehrBookResponseDTOModel>(apiRequest, response =>
            {
                var errorMessage = JsonConvert.DeserializeObject<SepehrBookResponseDTOModel>(response.Content!);
                response.Response!.ErrorMessage = errorMessage!.ErrorMessage;
                response.Response.ExceptionType = errorMessage.ExceptionType;
            });

            // The call is logged as LogActionType.Reserve with the reservation, client and
            // provider ids. This happens before IsSuccess is assigned, so the log gets the
            // response before this method's own success rule is applied.
            _flightRequestLog.Write(apiRequest, apiResponse, LogActionType.Reserve, reservationID, clientProvider.ClientId, clientProvider.ProviderId);


            // Any non-blank ExceptionType marks failure even on HTTP 200. For example, a 200 reply
            // whose ExceptionType holds text returns false, while one whose ExceptionType is null,
            // empty or whitespace returns true.
            apiResponse.IsSuccess = apiResponse.StatusCode == HttpStatusCode.OK &&
                                    apiResponse.Response is not null &&
                                    string.IsNullOrWhiteSpace(apiResponse.Response.ExceptionType);

            return apiResponse;
        }
    }
}
