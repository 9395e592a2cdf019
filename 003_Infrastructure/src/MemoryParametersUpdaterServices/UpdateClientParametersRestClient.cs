/*
 * Sends a time-limited identifier to the configured web service's UpdateClient endpoint and
 * reports whether the HTTP call returned 200 OK. The identifier is the Unix time one minute from
 * now, as text, passed through EncriptWithDESAlgoritm. The response body is typed but never read.
 */
using System.Threading.Tasks;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Panel;
using Application.Contracts.Infrastructure.Shared;
using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Shared;
using Application.Extentions.Shared;
using Application.Objects.Shared;
using Domain.Enums;
using Microsoft.Extensions.Options;

namespace Infrastructure.MemoryParametersUpdaterServices
{
    public class UpdateClientParametersRestClient : IScoped, IUpdateClientParametersRestClient
    {
        private readonly IHttpRestClient _httpRestClient;
        private readonly IOptions<AppConfig> _appConfig;
        public UpdateClientParametersRestClient(IHttpRestClient httpRestClient, IOptions<AppConfig> appConfig)
        {
            _httpRestClient = httpRestClient;
            _appConfig = appConfig;
        }
        public async Task<bool> SendRequestToServer()
        {
            // The time is taken in UTC and moved 60 seconds ahead before conversion, so it is the
            // same on any server time zone.
            var request = new HashIdentifierDTOModel()
            {
                HashId = DateTimeExtension.ToUnixDateTime(System.DateTime.UtcNow.AddSeconds(60)).ToString()
                    .EncriptWithDESAlgoritm(false)
            };

            var apiRequest = new ApiRequest()
            {
                ApiType = ApiType.Airtour,
                Data = request,
                Url = $"{_appConfig.Value.webServiceUrl}/UpdateClient",
                Timeout = 30_000
            };
            var apiResponse = await _httpRestClient.Send<AirtourIssueTicketResponseDTOModel>(apiRequest);

            // Only the status code decides the result, so any non-200 status gives false whatever
            // the body says.
            return apiResponse.StatusCode == System.Net.HttpStatusCode.OK;
        }
    }
}
