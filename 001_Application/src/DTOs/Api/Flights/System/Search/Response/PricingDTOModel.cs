/*
 * Price line for one passenger type inside a proposal. Total and the nullable Fare are serialized,
 * while TotalRef, Tax and the per-rule amounts are [JsonIgnore].
 */
using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class PricingDTOModel
{
    public string PaxType { get; set; } = null!;
    public decimal Total { get; set; }

    [JsonIgnore]
    public decimal TotalRef { get; set; }
    public decimal? Fare { get; set; }

    [JsonIgnore]
    public decimal? Tax { get; set; }

    public List<PricingMessageDTOModel>? PricingMessages { get; set; }

    /// <summary>
    /// Initialised empty, so it is never null on a new or deserialized instance.
    /// </summary>
    [JsonIgnore]
    public List<FlightFareRuleAmountDTOModel> FlightFareRuleAmounts { get; set; } = [];
}

public class PricingMessageDTOModel
{
    public string? Type { get; set; }
    public string? Description { get; set; }
}
