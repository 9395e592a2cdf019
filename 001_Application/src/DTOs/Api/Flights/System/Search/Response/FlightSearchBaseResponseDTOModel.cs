/*
 * Lighter response shape for a flight search: a success flag with status and error text, three
 * proposal lists, and provider trace data. The proposal tree runs from FlightProposalBaseDTOModel
 * to PricingBaseDTOModel and FlightGroupBaseDTOModel, then on to FlightDetailBaseDTOModel and
 * BaggageBaseDTOModel, each a trimmed form of the full search DTOs. Newtonsoft.Json skips every
 * [JsonIgnore] member, such as the provider id, request and response text, headers, execution
 * time, reference totals, tax, detail InternalId and baggage IsCalculated. Several strings are
 * non-nullable yet start as null through null!, so they stay null until assigned.
 */
using Newtonsoft.Json;

namespace Application.DTOs.Api.Flights.System.Search.Response;

public class FlightSearchBaseResponseDTOModel
{
    public bool Successful { get; set; }
    public string Status { get; set; } = null!;
    public string? ErrorCode { get; set; }
    public string? ErrorMessage { get; set; }
    /// <summary>
    /// One-way and round-trip proposals have their own lists beside the combined FlightProposals
    /// list. Nothing here keeps the three in step or says which one a consumer should read.
    /// </summary>
    public List<FlightProposalBaseDTOModel>? FlightProposals_OW { get; set; }
    public List<FlightProposalBaseDTOModel>? FlightProposals_RT { get; set; }

    public List<FlightProposalBaseDTOModel>? FlightProposals { get; set; }

    [JsonIgnore]
    public int ProviderId { get; set; }
    [JsonIgnore]
    public string? ProviderRequestUrl { get; set; }

    /// <summary>
    /// Headers are held as a list of key/value pairs rather than a dictionary, so the same name can
    /// appear more than once.
    /// </summary>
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
}

#region FlightProposalBaseDTOModel

public class FlightProposalBaseDTOModel
{
    /// <summary>
    /// Revalidate, Booking gibi işlemlerde providerın arama servisinden aldığı fligh proposal içindeki unique id
    /// </summary>
    [JsonIgnore]
    public string? ProviderReferenceId { get; set; }

    [JsonIgnore]
    public int? ProviderId { get; set; }

    public int? Type { get; set; }
    public string? System { get; set; }
    public bool? IsCharter { get; set; }
    public string? ReservationType { get; set; }
    public string? RefundMethod { get; set; }

    public int? AdultCount { get; set; }
    public int? ChildCount { get; set; }
    public int? InfantCount { get; set; }

    /// <summary>
    /// Pub,Pri
    /// </summary>
    public string? FareType { get; set; }

    [JsonIgnore]
    public decimal TotalRef { get; set; }
    public decimal TotalFare { get; set; }

    [JsonIgnore]
    public decimal TotalTax { get; set; }

    public List<PricingBaseDTOModel>? Pricing { get; set; }
    public List<FlightGroupBaseDTOModel>? FlightGroups { get; set; }

    /// <summary>
    /// ProviderCurrency is serialized here, unlike the [JsonIgnore] ProviderCurrency on
    /// FlightProposalDTOModel.
    /// </summary>
    public string? ProviderCurrency { get; set; }

    public string? GroupKey { get; set; }
}
#region PricingBaseDTOModel

public class PricingBaseDTOModel
{
    /// <summary>
    /// PaxType is typed non-nullable but stays null until assigned, because it is initialised with
    /// null!.
    /// </summary>
    public string PaxType { get; set; } = null!;

    [JsonIgnore]
    public decimal TotalRef { get; set; }
    public decimal Fare { get; set; }

    [JsonIgnore]
    public decimal Tax { get; set; }

    public List<PricingMessageBaseDTOModel>? PricingMessages { get; set; }

}

public class PricingMessageBaseDTOModel
{
    public string? Type { get; set; }
    public string? Description { get; set; }
}
#endregion
#region FlightGroupBaseDTOModel

public class FlightGroupBaseDTOModel
{
    public string? AirlineCode { get; set; }
    public string AirlineName { get; set; } = null!;
    public int? TimeOfStop { get; set; }
    public int? DurationTotalMinutes { get; set; }
    public string? ClassType { get; set; }
    public string? ClassTypeName { get; set; }
    public string? Class { get; set; }

    public List<FlightDetailBaseDTOModel>? FlightDetails { get; set; }
}
#region FlightDetailBaseDTOModel

public class FlightDetailBaseDTOModel
{
    /// <summary>
    /// InternalId is required by type but ignored by JSON, so after deserialization it is null
    /// until the server sets it.
    /// </summary>
    [JsonIgnore]
    public string InternalId { get; set; } = null!;
    public string Origin { get; set; } = null!;
    public string Destination { get; set; } = null!;

    public string? MarketingCarrier { get; set; }
    public string? OperatingCarrier { get; set; }

    public string FlightNumber { get; set; } = null!;
    public string? Aircraft { get; set; }
    public string? Class { get; set; }

    /// <summary>
    /// Ücretli baggage bilgileri
    /// </summary>
    public List<BaggageBaseDTOModel>? Baggages_Checked { get; set; }

    /// <summary>
    /// Limitler dahilinde ücretsiz baggage bilgileri
    /// Kefalet = 35 KG
    /// hand baggage = 10 KG
    /// varsa, olanla birlikte toplam kg
    /// 
    /// Not: Hand Baggage bilgisi sadece havayolunda verilen malum kilogramu aşan texhizat ise ücretli olur,
    /// Check-In Baggage galraLio baggage ile hesaplanan kilogram limitini geçerse Check-in Baggage ile ücretleri hesaplanır.
    /// </summary>
    public List<BaggageBaseDTOModel>? Baggages_Hand { get; set; }
    /// <summary>
    /// Baggages sits beside the checked and hand lists; nothing here fills it from them or checks
    /// that they agree.
    /// </summary>
    public List<BaggageBaseDTOModel>? Baggages { get; set; }

    public DateTime? DepartureDateTime { get; set; }
    public string? DepartureTerminal { get; set; }

    public DateTime? ArrivalDateTime { get; set; }
    public string? ArrivalTerminal { get; set; }

    public int? DurationTotalMinutes { get; set; }
    public string? Status { get; set; }
}

public class BaggageBaseDTOModel
{
    public string? PassengerType { get; set; }
    /// <summary>
    /// BaggageType and BaggagePiece are typed non-nullable but start as null, so a deserialized
    /// item that lacks them keeps null.
    /// </summary>
    public string BaggageType { get; set; } = null!;
    public string BaggagePiece { get; set; } = null!;
    public string? BaggageWeight { get; set; }
    public string? BaggageWeightMeasureUnit { get; set; }

    [JsonIgnore]
    public bool? IsCalculated { get; set; } //GalraLio ile hesaplanıp - hesaplanmayış bilgisi
}
#endregion
#endregion
#endregion
