/*
 * Result of an outgoing HTTP call: the parsed response and raw content, status, both sets of
 * headers, the request URL and the elapsed time. The Charter118 handler copies these into its
 * search result.
 */
using System.Net;

namespace Application.Objects.Shared;

public class ApiResponse<T>
{
    public bool IsSuccess { get; set; }
    public T Response { get; set; }
    public HttpStatusCode StatusCode { get; set; }
    public string StatusText { get; set; }
    public string Content { get; set; }
    public List<KeyValuePair<string, string>> ResponseHeaders { get; set; }
    public long ElapsedMilliseconds { get; set; }
    public string RequestUrl { get; set; }
    public List<KeyValuePair<string, string>> RequestHeaders { get; set; }
}
