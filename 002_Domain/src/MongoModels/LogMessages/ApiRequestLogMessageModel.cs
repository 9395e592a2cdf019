/*
 * Logged outgoing API call: API kind, URL, request data type, optional timeout, headers as
 * key-value pairs and body as text.
 */
using Domain.Enums;

namespace Domain.MongoModels.LogMessages
{
    public class ApiRequestLogMessageModel
    {
        public ApiType ApiType { get; set; }
        public string? Url { get; set; }
        public HttpRequestDataType HttpRequestDataType { get; set; }
        public double? Timeout { get; set; }
        public List<KeyValuePair<string, string>>? Headers { get; set; }
        public string? Body { get; set; }
    }
}
