/*
 * Carries a request's amounts and two comments for the extra-services form, with labels and
 * validation messages drawn from SharedResources. The money fields are nullable decimals that
 * Newtonsoft reads and writes through CurrencyDecimalConvertor. TotalFareRulesAmount is the
 * exception: it is a plain decimal with no converter, so it defaults to 0 and uses default JSON
 * handling. Validation rejects the model when ExtraServicesAmount is null or when either comment
 * is missing or outside 10 to 2000 characters.
 */
using Application.Resources.Panel;
using Application.Utilities;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Bookings
{
    public class RequestExtraServicesDTOModel
    {
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestID))]
        public int RequestId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.TotalAmount))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? TotalAmount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.TotalPrice))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? TotalPrice { get; set; }

        /// <summary>
        /// Required on a nullable decimal fails only when the value is null, so 0 passes, and no
        /// Range attribute limits the amount.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.ExtraServicesAmount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? ExtraServicesAmount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.AdjustementAmount))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? AdjustmentAmount { get; set; }

        /// <summary>
        /// RequestStatusTypeId and RequestStatusTypeName share one display label, and neither
        /// carries a validation attribute.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestStatusType))]
        public int RequestStatusTypeId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestStatusType))]
        public string RequestStatusTypeName { get; set; }

        /// <summary>
        /// Required also rejects empty or whitespace text. Otherwise a 9-character comment fails
        /// MinLength and a 2001-character one fails MaxLength.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Comment))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MinLength(10, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MaxLength(2000, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public string Comment { get; set; }

        /// <summary>
        /// This field is validated by the same three rules as Comment, so both texts must be
        /// supplied for the model to be valid.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.CreditDecreaseTransactionComment))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MinLength(10, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MaxLength(2000, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public string CreditDecreaseTransactionComment { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.TotalFareRulesAmount))]
        public decimal TotalFareRulesAmount { get; set; }

        public string ClientCurrency { get; set; }
    }
}
