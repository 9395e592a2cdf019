/*
 * Describes one outgoing HTTP call: API kind, URL, body and its encoding type, optional timeout
 * and headers.
 */
using Domain.Enums;

namespace Application.Objects.Shared;

public class ApiRequest
{
    public ApiType ApiType { get; set; }
    public string Url { get; set; }
    public object Data { get; set; }
    public HttpRequestDataType HttpRequestDataType { get; set; }
    public double? Timeout { get; set; }
    public List<KeyValuePair<string, string>> Headers { get; set; }
}
