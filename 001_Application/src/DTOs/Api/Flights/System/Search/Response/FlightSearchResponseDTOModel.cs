/*
 * Full search response returned to the client, carrying FlightProposalDTOModel items alongside the
 * same [JsonIgnore] provider trace fields as the base response. FlightSearchProviderData adds a
 * list of per-provider trace entries, which is likewise kept out of the JSON output and so only
 * lives in the process.
 */
using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightSearchResponseDTOModel
{
    public bool Successful { get; set; }
    public string Status { get; set; } = null!;
    public string? ErrorCode { get; set; }
    public string? ErrorMessage { get; set; }
    public string? _et { get; set; }

    public List<FlightProposalDTOModel>? FlightProposals { get; set; }

    [JsonIgnore]
    public int ProviderId { get; set; }
    [JsonIgnore]
    public string? ProviderRequestUrl { get; set; }

    [JsonIgnore]
    public List<KeyValuePair<string, string>>? ProviderRequestHeaders { get; set; }

    [JsonIgnore]
    public string? ProviderRequest { get; set; }

    [JsonIgnore]
    public List<KeyValuePair<string, string>>? ProviderResponseHeaders { get; set; }

    [JsonIgnore]
    public string? ProviderResponse { get; set; }

    [JsonIgnore]
    public long ExecTime { get; set; }

    #region Cache And Provider stuffs

    [JsonIgnore]
    public List<FlightSearchProviderDataDTOModel>? FlightSearchProviderData { get; set; }

    #endregion
}
