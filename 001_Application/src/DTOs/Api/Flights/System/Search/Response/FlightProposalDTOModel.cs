/*
 * One priced search offer sent to the client, combining identity, passenger counts, totals,
 * per-passenger Pricing, baggage and FlightGroups. The members tagged [JsonIgnore] are the
 * provider reference, provider and client currency data, reference totals, tax and fare-rule sums.
 * Newtonsoft.Json skips them, so they stay inside the server and never travel in the JSON payload
 * in either direction.
 */
using Application.Enums.Shared;
using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightProposalDTOModel
{
    public string? Id { get; set; }

    /// <summary>
    /// Revalidate, Booking gibi işlemlerde providerın arama servisinden aldığı fligh proposal içindeki unique id
    /// </summary>
    [JsonIgnore]
    public string? ProviderReferenceId { get; set; }

    [JsonIgnore]
    public int? ProviderId { get; set; }

    public int? Type { get; set; }
    public string? ItemNumber { get; set; }
    public string? System { get; set; }
    public bool? IsCharter { get; set; }
    public string? ReservationType { get; set; }
    public string? RefundMethod { get; set; }
    /// <summary>
    /// IsPendingIssuance is a plain bool that defaults to false, while PendingIssuanceMaxWait is
    /// nullable and so can be absent.
    /// </summary>
    public bool IsPendingIssuance { get; set; }
    public int? PendingIssuanceMaxWait { get; set; }

    public int? AdultCount { get; set; }
    public int? ChildCount { get; set; }
    public int? InfantCount { get; set; }

    /// <summary>
    /// Public>EcoS,EcoF,EcoFS,BusS,BusF Private>Pub,Pri
    /// </summary>
    public string? FareType { get; set; }

    [JsonIgnore]
    public int? AllowedNationalityType { get; set; }

    /// <summary>
    /// Total, TotalFare and TotalSingleAdultFare are serialized. Their Ref counterparts and
    /// TotalTax are not, so a client sees fares but not the tax split.
    /// </summary>
    public decimal Total { get; set; }

    [JsonIgnore]
    public decimal TotalRef { get; set; }
    public decimal TotalFare { get; set; }

    [JsonIgnore]
    public decimal TotalTax { get; set; }

    [JsonIgnore]
    public decimal TotalFlightFareRulesAmount { get; set; }

    public decimal TotalSingleAdultFare { get; set; }

    [JsonIgnore]
    public decimal TotalSingleAdultFareRef { get; set; }

    [JsonIgnore]
    public int? Provider_CurrencyId { get; set; }

    [JsonIgnore]
    public decimal? Provider_CurrencyExchangeRate { get; set; }

    [JsonIgnore]
    public int? Client_CurrencyId { get; set; }

    [JsonIgnore]
    public decimal? Client_CurrencyExchangeRate { get; set; }

    public List<PricingDTOModel>? Pricing { get; set; }
    public List<BaggageDTOModel>? Baggages { get; set; }
    public int? BaggageFreeAllowance { get; set; }

    public RouteType RouteType { get; set; }
    public string? Route { get; set; }
    public string? MarketingCarrier { get; set; }

    public List<FlightGroupDTOModel>? FlightGroups { get; set; }
    public string? GroupKey { get; set; }
    public bool? IsEnabled { get; set; }

    public string? Currency { get; set; }

    [JsonIgnore]
    public string? ProviderCurrency { get; set; }

    /// <summary>
    /// Starts as an empty list through the collection expression, so it is never null on a fresh
    /// instance. Because JSON ignores it, it also stays empty after deserialization.
    /// </summary>
    [JsonIgnore]
    public List<FlightFareRuleTotalAmountDTOModel> FlightFareRuleTotalAmounts { get; set; } = [];
}
