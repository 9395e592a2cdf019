/*
 * Logged API reply: optional HTTP status and status text, headers, body as text and execution
 * time.
 */
using System.Net;

namespace Domain.MongoModels.LogMessages
{
    public class ApiResponseLogMessageModel
    {
        public HttpStatusCode? StatusCode { get; set; }
        public string? StatusText { get; set; }
        public List<KeyValuePair<string, string>>? Headers { get; set; }
        public string? Body { get; set; }
        public long? ExecTime { get; set; }
    }
}
