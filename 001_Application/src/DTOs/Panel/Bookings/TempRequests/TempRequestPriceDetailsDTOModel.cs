/*
 * Holds the full price breakdown of a temporary request. The total amount must be greater than
 * zero, and client and provider currency values come with their exchange rates. Lists of per-group
 * fares, fare rules and per-group summaries follow, along with an overall summary. Nothing here
 * computes one value from another.
 */
using Application.Utilities;
using Application.Utilities.Shared.AttributeValidations;

namespace Application.DTOs.Panel.Bookings.TempRequests;

public class TempRequestPriceDetailsDTOModel
{
    [Display(Name = nameof(SharedResources.ID), ResourceType = typeof(SharedResources))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    public int TempRequestId { get; set; }

    /// <summary>
    /// TotalAmount is a non-nullable decimal, so Required never sees null. The GreaterThanZero
    /// attribute carries the MustBeGreaterThanZero message for this field.
    /// </summary>
    [Display(Name = nameof(SharedResources.TotalAmount), ResourceType = typeof(SharedResources))]
    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
    [GreaterThanZero(ErrorMessageResourceName = nameof(SharedResources.MustBeGreaterThanZero), ErrorMessageResourceType = typeof(SharedResources))]
    public decimal TotalAmount { get; set; }

    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal ClientCurrencyValue { get; set; }

    [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
    public decimal ProviderCurrencyValue { get; set; }
    /// <summary>
    /// The exchange rates have no CurrencyDecimalConvertor, so Newtonsoft writes them as plain
    /// decimals, unlike the currency values above them.
    /// </summary>
    public decimal ProviderExchangeRate { get; set; }
    public decimal ClientExchangeRate { get; set; }
    /// <summary>
    /// This flag defaults to false when it is omitted. No code here reads it.
    /// </summary>
    public bool IsShowSummary { get; set; }

    /// <summary>
    /// FlightGroups and FlightGroupsSummary are separate lists. Nothing in this class keeps their
    /// lengths or their order aligned.
    /// </summary>
    public List<TempRequestPriceDetailFlightGroupsDTOModel> FlightGroups { get; set; }
    public List<TempRequestFlightProposalFareRulesDTOModel> FlightProposalFareRules { get; set; }
    public List<TempRequestPriceDetailFlightGroupSummeryDTOModel> FlightGroupsSummary { get; set; }
    public TempRequestPriceDetailSummaryDTOModel Summary { get; set; }
}
