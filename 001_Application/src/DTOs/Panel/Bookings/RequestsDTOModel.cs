/*
 * Represents one row of the request list, with identifiers, client and provider names, route,
 * counts, two amounts, status and references, plus flags for which actions the row allows. Labels
 * come from SharedResources through Display attributes. Several fields carry no label, among them
 * TripType, the currency names and the flags. NetTotalPriceRef and FinalAmount are non-nullable
 * decimals written through CurrencyDecimalConvertor, and each is paired with its own currency
 * string.
 */
using Application.Resources.Panel;
using Application.Utilities;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Bookings
{
    public class RequestsDTOModel
    {
        public int Id { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestID))]
        public int RequestId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Client))]
        public string ClientName { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.ReqRouteCount))]
        public int ReqRouteCount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.MarketingAirline))]
        public string? MarketingAirline { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.PassengerCount))]
        public int? PassengerCount { get; set; }

        /// <summary>
        /// The currency for this amount is given separately in NetTotalPriceRefCurrency, and
        /// FinalAmount likewise pairs with FinalAmountCurrency.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.NetTotalPrice))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal NetTotalPriceRef { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.FinalAmount))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal FinalAmount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestType))]
        public string RequestTypeName { get; set; }

        /// <summary>
        /// Unlike RequestStatusTypeName, RequestStatusTypeId has no label, and as a non-nullable
        /// int it defaults to 0.
        /// </summary>
        public int RequestStatusTypeId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestStatusType))]
        public string? RequestStatusTypeName { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Reference))]
        public string Reference { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.IssueReference))]
        public string? IssueReference { get; set; }
        /// <summary>
        /// This field uses the same IssueReference label as IssueReference, so both appear under
        /// one caption.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.IssueReference))]
        public string? AlternativeIssueReference { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestDateTime))]
        public string RequestDateTime { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Route))]
        public string Route { get; set; }

        public string TripType { get; set; }
        public string FinalAmountCurrency { get; set; }
        public string NetTotalPriceRefCurrency { get; set; }
        public string ProviderName { get; set; }


        /// <summary>
        /// The five Is... flags are plain bools that default to false, so each reads false unless a
        /// caller sets it.
        /// </summary>
        public bool IsEditableRefund { get; set; }

        public bool IsAddableRefund { get; set; }

        public bool IsAbleToEditManualRequest { get; set; }

        public bool IsAbleToEditSystematicRequest { get; set; }

        public bool IsAbleToManualIssuing { get; set; }
    }
}
