/*
 * Sends one HTTP request described by an ApiRequest and returns an ApiResponse with status,
 * headers, raw body, parsed body and elapsed time. Request errors and cancellations are reported
 * in the response instead of being thrown. Send picks GET or POST, builds any body through
 * CreateContent, applies headers and a timeout, and calls the optional errorHandler whenever the
 * call did not fully succeed.
 */
using System.Diagnostics;
using System.Text;
using System.Xml.Serialization;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Shared;
using Application.Objects.Shared;
using Domain.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Infrastructure.WebServices;

public class HttpRestClient : IHttpRestClient, IScoped
{
    private readonly IHttpClientFactory _httpClientFactory;

    public HttpRestClient(IHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory;
    }

    public async Task<ApiResponse<TResponseResult>> Send<TResponseResult>(ApiRequest apiRequest, Action<ApiResponse<TResponseResult>>? errorHandler = null)
    {
        var apiResponse = new ApiResponse<TResponseResult> { RequestUrl = apiRequest.Url, RequestHeaders = apiRequest.Headers };
        // GET is used for RESTGet, for QueryParameter data and whenever Data is null. On GET, Data
        // is never sent, so any query parameters must already be in Url. Example: ApiType REST
        // with JSON data posts, but with null data it sends a GET.
        var isGet = apiRequest.ApiType == ApiType.RESTGet || apiRequest.HttpRequestDataType == HttpRequestDataType.QueryParameter || apiRequest.Data == null;
        using var request = new HttpRequestMessage(isGet ? HttpMethod.Get : HttpMethod.Post, apiRequest.Url);
        if (!isGet)
            request.Content = CreateContent(apiRequest);
        foreach (var header in apiRequest.Headers ?? [])
        {
            // Headers the request rejects, such as Content-Type, move to the body headers and
            // replace the one CreateContent set. For example, Content-Type text/xml overrides
            // application/xml. On GET there is no body, so such headers are dropped.
            if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
            {
                request.Content.Headers.Remove(header.Key);
                request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
        }

        // Timeout is in milliseconds, so 5000 cancels after 5 seconds. Null, zero or a negative
        // value sets no limit of its own.
        using var cancellation = apiRequest.Timeout > 0 ? new CancellationTokenSource(TimeSpan.FromMilliseconds(apiRequest.Timeout.Value)) : new CancellationTokenSource();
        var stopwatch = Stopwatch.StartNew();
        var succeeded = false;
        try
        {
            using var response = await _httpClientFactory.CreateClient("withDecompression").SendAsync(request, cancellation.Token);
            apiResponse.StatusCode = response.StatusCode;
            apiResponse.StatusText = response.ReasonPhrase;
            apiResponse.ResponseHeaders = response.Headers.Concat(response.Content.Headers)
                .Select(h => new KeyValuePair<string, string>(h.Key, string.Join(",", h.Value))).ToList();
            apiResponse.Content = await response.Content.ReadAsStringAsync(cancellation.Token);
            // Success needs both a 2xx status and a body that parses as JSON into TResponseResult.
            // A 2xx HTML page fails, while an error status still gets its body parsed into
            // Response.
            succeeded = response.IsSuccessStatusCode;
            try
            {
                apiResponse.Response = JsonConvert.DeserializeObject<TResponseResult>(apiResponse.Content);
            }
            catch (JsonException)
            {
                succeeded = false;
            }
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            apiResponse.StatusText = ex is TaskCanceledException ? "Timeout" : ex.Message;
        }
        apiResponse.ElapsedMilliseconds = stopwatch.ElapsedMilliseconds;

        // The handler sees the finished response, elapsed time included, and may change it before
        // it is returned.
        if (!succeeded)
            errorHandler?.Invoke(apiResponse);
        return apiResponse;
    }

    /// <summary>
    /// Only reached with non-null Data, since null data means GET. XML strings pass through
    /// unchanged, and other XML objects go through XmlSerializer. FormData sends each top-level
    /// property as a field, with nulls as empty values, so a=1 and a null b give a=1&amp;b=.
    /// Everything else is sent as JSON, and strings are taken as already serialized.
    /// </summary>
    private static HttpContent CreateContent(ApiRequest apiRequest)
    {
        switch (apiRequest.HttpRequestDataType)
        {
            case HttpRequestDataType.XML:
                if (apiRequest.Data is string xml)
                    return new StringContent(xml, Encoding.UTF8, "application/xml");
                using (var writer = new StringWriter())
                {
                    new XmlSerializer(apiRequest.Data.GetType()).Serialize(writer, apiRequest.Data);
                    return new StringContent(writer.ToString(), Encoding.UTF8, "application/xml");
                }
            case HttpRequestDataType.FormData:
                var fields = JObject.FromObject(apiRequest.Data).Properties()
                    .Select(p => new KeyValuePair<string, string>(p.Name, p.Value.Type == JTokenType.Null ? "" : p.Value.ToString()));
                return new FormUrlEncodedContent(fields);
            default:
                return new StringContent(apiRequest.Data as string ?? JsonConvert.SerializeObject(apiRequest.Data), Encoding.UTF8, "application/json");
        }
    }
}
