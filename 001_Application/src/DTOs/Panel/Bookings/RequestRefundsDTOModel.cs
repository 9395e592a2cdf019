/*
 * Carries a request's amounts, refund figures, comments and passenger coupons for the refund form,
 * with labels and validation messages taken from SharedResources. It parallels
 * RequestExtraServicesDTOModel, with three differences: ExtraServicesFee is optional here,
 * PenaltyAmount and RefundableAmount are required, and the second comment is
 * CreditIncreaseTransactionComment. The money fields are nullable decimals serialized through
 * CurrencyDecimalConvertor, except TotalFareRulesAmount, which is a plain decimal. The model also
 * carries a list of RequestPassengerCouponsDTOModel entries and a RefundStatusTypeId.
 */
using Application.Resources.Panel;
using Application.Utilities;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Bookings
{
    public class RequestRefundsDTOModel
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
        /// This field shares the ExtraServicesAmount label with RequestExtraServicesDTOModel but
        /// has no Required attribute, so null passes validation.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.ExtraServicesAmount))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? ExtraServicesFee { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.AdjustementAmount))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? AdjustmentAmount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestStatusType))]
        public int RequestStatusTypeId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RequestStatusType))]
        public string RequestStatusTypeName { get; set; }

        /// <summary>
        /// Required on a nullable decimal rejects only null, so a zero penalty is accepted.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.PenaltyAmount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? PenaltyAmount { get; set; }

        /// <summary>
        /// The same rule as PenaltyAmount applies: null fails, and any number passes, including 0
        /// or a negative value, since no Range attribute is set.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RefundableAmount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? RefundableAmount { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace text. Otherwise the length must be 10 to
        /// 2000 characters, so a 9-character comment fails.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Comment))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MinLength(10, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MaxLength(2000, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public string Comment { get; set; }

        /// <summary>
        /// This field is validated exactly like Comment, so both comments must be filled in for the
        /// model to be valid.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.CreditIncreaseTransactionComment))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MinLength(10, ErrorMessageResourceName = nameof(SharedResources.MinLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [MaxLength(2000, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public string CreditIncreaseTransactionComment { get; set; }

        /// <summary>
        /// No validation attribute applies to this list, so null or an empty list passes
        /// validation.
        /// </summary>
        public List<RequestPassengerCouponsDTOModel> RequestPassengerCoupons { get; set; }

        /// <summary>
        /// RefundStatusTypeId is a non-nullable int and defaults to 0 when not supplied.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.RefundStatusType))]
        public int RefundStatusTypeId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.TotalFareRulesAmount))]
        public decimal TotalFareRulesAmount { get; set; }

        public string ClientCurrency { get; set; }
    }
}
