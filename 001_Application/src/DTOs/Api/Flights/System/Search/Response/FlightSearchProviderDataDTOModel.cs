/*
 * Per-provider trace of one search call: request and response text with headers, result count and
 * execution time. Every member is [JsonIgnore], so Newtonsoft.Json writes it as an empty object.
 */
using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightSearchProviderDataDTOModel
{
    [JsonIgnore]
    public int ProviderId { get; set; }

    [JsonIgnore]
    public string? RequestUrl { get; set; }

    [JsonIgnore]
    public List<KeyValuePair<string, string>>? RequesHeaders { get; set; }

    [JsonIgnore]
    public string? Request { get; set; }

    [JsonIgnore]
    public List<KeyValuePair<string, string>>? ResponseHeaders { get; set; }

    [JsonIgnore]
    public string? Response { get; set; }

    [JsonIgnore]
    public int ResultCount { get; set; }

    [JsonIgnore]
    public long ExecTime { get; set; }
}
